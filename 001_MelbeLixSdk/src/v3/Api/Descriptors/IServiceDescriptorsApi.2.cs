/*
 * Declares the service descriptor calls: a delete by id, Deletes and Get calls that each return a
 * list, a Get by id, and Post and Put calls that send a descriptor body. Each of the six
 * operations comes in four forms: sync or Task-based, and plain or WithHttpInfo. A WithHttpInfo
 * form returns Client::ApiResponse wrapping what the plain form returns, with Object in place of
 * void. Every optional parameter is nullable with a null default, and the contract sets no call
 * order.
 */
namespace MelbeLix.Sdk.v3.Api.Descriptors {
    using System;
    using System.Collections.Generic;
    using Client = MelbeLix.Sdk.Client;
    using RalvoBexDescriptors = MelbeLix.Sdk.v3.Models.Descriptors;

    /// <summary>
    /// Types are named through the Client and RalvoBexDescriptors aliases with the :: qualifier,
    /// which resolves only through the alias, so a same-named type elsewhere cannot capture these
    /// references. Every implementing class must supply all 24 members declared here, plus whatever
    /// IApiAccessor declares.
    /// </summary>
    public interface IServiceDescriptorsApi : Client::IApiAccessor {
        void DeleteServiceDescriptorById(string id, string ifMatch = null);
        Client::ApiResponse<Object> DeleteServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The name starts with Delete, yet this call returns a typed list rather than nothing. It
        /// takes only offset, limit and the two change-version bounds, without the totalCount and
        /// id filter that the Get list call adds.
        /// </summary>
        List<RalvoBexDescriptors::RalvoBexServiceDescriptor> DeletesServiceDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Client::ApiResponse<List<RalvoBexDescriptors::RalvoBexServiceDescriptor>> DeletesServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Omitted arguments take their null defaults, so GetServiceDescriptors(limit: 25) passes
        /// 25 for limit and null for the other five; totalCount is the only bool? among them.
        /// </summary>
        List<RalvoBexDescriptors::RalvoBexServiceDescriptor> GetServiceDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? serviceDescriptorId = null);
        Client::ApiResponse<List<RalvoBexDescriptors::RalvoBexServiceDescriptor>> GetServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? serviceDescriptorId = null);
        /// <summary>
        /// The key here is a string id, while the list filter is an int? serviceDescriptorId, so
        /// the two cannot be swapped without conversion.
        /// </summary>
        RalvoBexDescriptors::RalvoBexServiceDescriptor GetServiceDescriptorsById(string id, string ifNoneMatch = null);
        Client::ApiResponse<RalvoBexDescriptors::RalvoBexServiceDescriptor> GetServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostServiceDescriptor(RalvoBexDescriptors::RalvoBexServiceDescriptor serviceDescriptor);
        Client::ApiResponse<Object> PostServiceDescriptorWithHttpInfo(RalvoBexDescriptors::RalvoBexServiceDescriptor serviceDescriptor);
        void PutServiceDescriptor(string id, RalvoBexDescriptors::RalvoBexServiceDescriptor serviceDescriptor, string ifMatch = null);
        Client::ApiResponse<Object> PutServiceDescriptorWithHttpInfo(string id, RalvoBexDescriptors::RalvoBexServiceDescriptor serviceDescriptor, string ifMatch = null);
        /// <summary>
        /// The async forms take exactly the same parameters as their sync twins and differ only in
        /// returning a Task, or a Task of the same result.
        /// </summary>
        System.Threading.Tasks.Task DeleteServiceDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<Client::ApiResponse<Object>> DeleteServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexDescriptors::RalvoBexServiceDescriptor>> DeletesServiceDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<Client::ApiResponse<List<RalvoBexDescriptors::RalvoBexServiceDescriptor>>> DeletesServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexDescriptors::RalvoBexServiceDescriptor>> GetServiceDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? serviceDescriptorId = null);
        System.Threading.Tasks.Task<Client::ApiResponse<List<RalvoBexDescriptors::RalvoBexServiceDescriptor>>> GetServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? serviceDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexDescriptors::RalvoBexServiceDescriptor> GetServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<Client::ApiResponse<RalvoBexDescriptors::RalvoBexServiceDescriptor>> GetServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostServiceDescriptorAsync(RalvoBexDescriptors::RalvoBexServiceDescriptor serviceDescriptor);
        System.Threading.Tasks.Task<Client::ApiResponse<Object>> PostServiceDescriptorAsyncWithHttpInfo(RalvoBexDescriptors::RalvoBexServiceDescriptor serviceDescriptor);
        System.Threading.Tasks.Task PutServiceDescriptorAsync(string id, RalvoBexDescriptors::RalvoBexServiceDescriptor serviceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<Client::ApiResponse<Object>> PutServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexDescriptors::RalvoBexServiceDescriptor serviceDescriptor, string ifMatch = null);
    }
}
