/*
 * Declares the calls a service-descriptor client must offer: Post, Put and Delete by id, a single
 * lookup by id, a filtered list, and lists of tracked deletes and key changes. Every operation
 * comes as a plain call and a WithHttpInfo call returning ApiResponse around the same result, each
 * with a synchronous and a Task-returning version using the same parameters. All optional
 * parameters default to null, so callers pass only what they need, usually by name.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using Polly;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Descriptors;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation owes that interface's members as well as the 28
    /// declared here, 14 synchronous and 14 asynchronous.
    /// </summary>
    public interface IServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The string id is required; ifMatch is optional and is null unless supplied.
        /// </summary>
        void DeleteServiceDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Mirrors DeleteServiceDescriptorById but returns ApiResponse&lt;Object&gt;, a wrapper
        /// with no typed payload, instead of void.
        /// </summary>
        ApiResponse<Object> DeleteServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The six filters are all nullable and default to null. For example,
        /// DeletesServiceDescriptors(minChangeVersion: 10, maxChangeVersion: 20) sets a version
        /// range and leaves paging, totalCount and snapshotIdentifier unset.
        /// </summary>
        List<TrackedChangesRalvoBexServiceDescriptorDelete> DeletesServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexServiceDescriptorDelete>> DeletesServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has an extra serviceDescriptorId filter in sixth position, which makes
        /// snapshotIdentifier the seventh argument here but the sixth in the Deletes and KeyChanges
        /// lists. Named arguments avoid mixing them up.
        /// </summary>
        List<RalvoBexServiceDescriptor> GetServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? serviceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexServiceDescriptor>> GetServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? serviceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes id as a string, while the list filter serviceDescriptorId is an int?, so the two
        /// identifiers are not interchangeable without conversion.
        /// </summary>
        RalvoBexServiceDescriptor GetServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexServiceDescriptor> GetServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameter list as DeletesServiceDescriptors and returns key-change items
        /// instead of delete items.
        /// </summary>
        List<TrackedChangesRalvoBexServiceDescriptorKeyChange> KeyChangesServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexServiceDescriptorKeyChange>> KeyChangesServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the RalvoBexServiceDescriptor body, with no id or ifMatch argument.
        /// </summary>
        void PostServiceDescriptor(RalvoBexServiceDescriptor serviceDescriptor);
        ApiResponse<Object> PostServiceDescriptorWithHttpInfo(RalvoBexServiceDescriptor serviceDescriptor);
        /// <summary>
        /// Takes the id first, then the body, then the optional ifMatch; the id is supplied apart
        /// from the descriptor object.
        /// </summary>
        void PutServiceDescriptor(string id, RalvoBexServiceDescriptor serviceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutServiceDescriptorWithHttpInfo(string id, RalvoBexServiceDescriptor serviceDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous members repeat the synchronous list in the same order and with the same
        /// parameters, returning Task for void forms and Task&lt;T&gt; otherwise.
        /// </summary>
        System.Threading.Tasks.Task DeleteServiceDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexServiceDescriptorDelete>> DeletesServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexServiceDescriptorDelete>>> DeletesServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexServiceDescriptor>> GetServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? serviceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexServiceDescriptor>>> GetServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? serviceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexServiceDescriptor> GetServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexServiceDescriptor>> GetServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexServiceDescriptorKeyChange>> KeyChangesServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexServiceDescriptorKeyChange>>> KeyChangesServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostServiceDescriptorAsync(RalvoBexServiceDescriptor serviceDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostServiceDescriptorAsyncWithHttpInfo(RalvoBexServiceDescriptor serviceDescriptor);
        System.Threading.Tasks.Task PutServiceDescriptorAsync(string id, RalvoBexServiceDescriptor serviceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexServiceDescriptor serviceDescriptor, string ifMatch = null);
    }
}
