/*
 * Lays out the contract for RalvoBexHomelessProgramServiceDescriptor records: list with filters,
 * fetch by id, post, put, delete by id, and list DeletedResource entries. Each operation has a
 * synchronous and a Task-returning form, and each of those comes both bare and wrapped in
 * ApiResponse<T>, with identical parameter lists across all four. It extends IApiAccessor, so
 * implementers carry that interface's members too.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using Newtonsoft.Json;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface IHomelessProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The delete needs just the string id; ifMatch is optional and is null when omitted.
        /// </summary>
        void DeleteHomelessProgramServiceDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteHomelessProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Five optional filters, all null by default since default for these nullable and string
        /// types is null. The result is a list of DeletedResource rather than the descriptor model.
        /// </summary>
        List<DeletedResource> DeletesHomelessProgramServiceDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = default);

        ApiResponse<List<DeletedResource>> DeletesHomelessProgramServiceDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = default);
        /// <summary>
        /// Seven optional arguments. totalCount is a three-state bool?, and the descriptor id
        /// filter is an int?, unlike the string id taken by the by-id methods.
        /// </summary>
        List<RalvoBexHomelessProgramServiceDescriptor> GetHomelessProgramServiceDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? homelessProgramServiceDescriptorId = default, string snapshotIdentifier = default);

        ApiResponse<List<RalvoBexHomelessProgramServiceDescriptor>> GetHomelessProgramServiceDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? homelessProgramServiceDescriptorId = default, string snapshotIdentifier = default);
        /// <summary>
        /// The by-id lookup takes the string id plus two optional strings, ifNoneMatch and
        /// snapshotIdentifier, both null when left out.
        /// </summary>
        RalvoBexHomelessProgramServiceDescriptor GetHomelessProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexHomelessProgramServiceDescriptor> GetHomelessProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post passes the model alone and returns void. The WithHttpInfo form is the one that
        /// returns an ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostHomelessProgramServiceDescriptor(RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor);

        ApiResponse<Object> PostHomelessProgramServiceDescriptorWithHttpInfo(RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor);
        /// <summary>
        /// Put needs both the id and the model, which are passed independently. ifMatch may be
        /// omitted.
        /// </summary>
        void PutHomelessProgramServiceDescriptor(string id, RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor, string ifMatch = null);

        ApiResponse<Object> PutHomelessProgramServiceDescriptorWithHttpInfo(string id, RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor, string ifMatch = null);

        /// <summary>
        /// From here each member is the awaitable twin of a synchronous one above, in the same
        /// order, with the same parameters and defaults.
        /// </summary>
        Task DeleteHomelessProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteHomelessProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesHomelessProgramServiceDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<DeletedResource>>> DeletesHomelessProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = default);
        Task<List<RalvoBexHomelessProgramServiceDescriptor>> GetHomelessProgramServiceDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? homelessProgramServiceDescriptorId = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<RalvoBexHomelessProgramServiceDescriptor>>> GetHomelessProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? homelessProgramServiceDescriptorId = default, string snapshotIdentifier = default);
        /// <summary>
        /// Awaiting this gives a single model, the same type the synchronous lookup returns.
        /// </summary>
        Task<RalvoBexHomelessProgramServiceDescriptor> GetHomelessProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexHomelessProgramServiceDescriptor>> GetHomelessProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostHomelessProgramServiceDescriptorAsync(RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor);

        Task<ApiResponse<Object>> PostHomelessProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor);
        Task PutHomelessProgramServiceDescriptorAsync(string id, RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor, string ifMatch = null);

        /// <summary>
        /// This last member returns ApiResponse&lt;Object&gt; once awaited. The plain async put
        /// above it completes with no value.
        /// </summary>
        Task<ApiResponse<Object>> PutHomelessProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor, string ifMatch = null);
    }
}
