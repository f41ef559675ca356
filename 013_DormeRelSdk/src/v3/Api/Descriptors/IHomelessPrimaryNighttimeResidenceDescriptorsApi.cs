/*
 * Specifies the operations for RalvoBexHomelessPrimaryNighttimeResidenceDescriptor records: a
 * filtered list, a lookup by id, post, put, delete by id, and a list of DeletedResource entries.
 * Each operation is offered as a plain call, a call returning ApiResponse<T>, and Task-returning
 * versions of both. All four forms of an operation take the same parameters in the same order. The
 * interface extends IApiAccessor, so an implementation must satisfy that contract as well.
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
    public interface IHomelessPrimaryNighttimeResidenceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch is optional and defaults to null, so deleting needs only the string id. Nothing
        /// in the signature constrains what that string contains.
        /// </summary>
        void DeleteHomelessPrimaryNighttimeResidenceDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteHomelessPrimaryNighttimeResidenceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every argument is nullable and defaults to null, so calling this with none passes five
        /// nulls. Unlike the list query, it offers no totalCount flag and no descriptor id filter.
        /// </summary>
        List<DeletedResource> DeletesHomelessPrimaryNighttimeResidenceDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = default);

        ApiResponse<List<DeletedResource>> DeletesHomelessPrimaryNighttimeResidenceDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = default);
        /// <summary>
        /// offset and limit are int?, while the change-version bounds are long?, so version values
        /// beyond the int range can be passed. homelessPrimaryNighttimeResidenceDescriptorId is an
        /// int? filter, distinct from the string id used by the by-id lookup.
        /// </summary>
        List<RalvoBexHomelessPrimaryNighttimeResidenceDescriptor> GetHomelessPrimaryNighttimeResidenceDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? homelessPrimaryNighttimeResidenceDescriptorId = default, string snapshotIdentifier = default);

        /// <summary>
        /// The parameters match the plain list call position for position, so positional calls work
        /// unchanged. The list comes back inside ApiResponse instead of bare.
        /// </summary>
        ApiResponse<List<RalvoBexHomelessPrimaryNighttimeResidenceDescriptor>> GetHomelessPrimaryNighttimeResidenceDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? homelessPrimaryNighttimeResidenceDescriptorId = default, string snapshotIdentifier = default);
        /// <summary>
        /// Returns a single model rather than a list. Both optional strings default to null, which
        /// is the same value the list methods get from = default.
        /// </summary>
        RalvoBexHomelessPrimaryNighttimeResidenceDescriptor GetHomelessPrimaryNighttimeResidenceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexHomelessPrimaryNighttimeResidenceDescriptor> GetHomelessPrimaryNighttimeResidenceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The model is the sole argument; no id is passed beside it, unlike Put. The plain form
        /// returns void.
        /// </summary>
        void PostHomelessPrimaryNighttimeResidenceDescriptor(RalvoBexHomelessPrimaryNighttimeResidenceDescriptor homelessPrimaryNighttimeResidenceDescriptor);

        ApiResponse<Object> PostHomelessPrimaryNighttimeResidenceDescriptorWithHttpInfo(RalvoBexHomelessPrimaryNighttimeResidenceDescriptor homelessPrimaryNighttimeResidenceDescriptor);
        /// <summary>
        /// Three arguments, with ifMatch last and optional. The id is not read from the model by
        /// this signature, so callers supply it separately.
        /// </summary>
        void PutHomelessPrimaryNighttimeResidenceDescriptor(string id, RalvoBexHomelessPrimaryNighttimeResidenceDescriptor homelessPrimaryNighttimeResidenceDescriptor, string ifMatch = null);

        ApiResponse<Object> PutHomelessPrimaryNighttimeResidenceDescriptorWithHttpInfo(string id, RalvoBexHomelessPrimaryNighttimeResidenceDescriptor homelessPrimaryNighttimeResidenceDescriptor, string ifMatch = null);

        /// <summary>
        /// The Task-returning forms begin here. Each mirrors a synchronous member above, with
        /// identical parameters and defaults, and completes with the same result type wrapped in a
        /// Task.
        /// </summary>
        Task DeleteHomelessPrimaryNighttimeResidenceDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteHomelessPrimaryNighttimeResidenceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesHomelessPrimaryNighttimeResidenceDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<DeletedResource>>> DeletesHomelessPrimaryNighttimeResidenceDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = default);
        Task<List<RalvoBexHomelessPrimaryNighttimeResidenceDescriptor>> GetHomelessPrimaryNighttimeResidenceDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? homelessPrimaryNighttimeResidenceDescriptorId = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<RalvoBexHomelessPrimaryNighttimeResidenceDescriptor>>> GetHomelessPrimaryNighttimeResidenceDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? homelessPrimaryNighttimeResidenceDescriptorId = default, string snapshotIdentifier = default);
        /// <summary>
        /// Yields a single model once awaited, matching
        /// GetHomelessPrimaryNighttimeResidenceDescriptorsById.
        /// </summary>
        Task<RalvoBexHomelessPrimaryNighttimeResidenceDescriptor> GetHomelessPrimaryNighttimeResidenceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexHomelessPrimaryNighttimeResidenceDescriptor>> GetHomelessPrimaryNighttimeResidenceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostHomelessPrimaryNighttimeResidenceDescriptorAsync(RalvoBexHomelessPrimaryNighttimeResidenceDescriptor homelessPrimaryNighttimeResidenceDescriptor);

        Task<ApiResponse<Object>> PostHomelessPrimaryNighttimeResidenceDescriptorAsyncWithHttpInfo(RalvoBexHomelessPrimaryNighttimeResidenceDescriptor homelessPrimaryNighttimeResidenceDescriptor);
        Task PutHomelessPrimaryNighttimeResidenceDescriptorAsync(string id, RalvoBexHomelessPrimaryNighttimeResidenceDescriptor homelessPrimaryNighttimeResidenceDescriptor, string ifMatch = null);

        /// <summary>
        /// The async put returns the ApiResponse&lt;Object&gt; envelope once awaited, whereas
        /// PutHomelessPrimaryNighttimeResidenceDescriptorAsync completes with no value.
        /// </summary>
        Task<ApiResponse<Object>> PutHomelessPrimaryNighttimeResidenceDescriptorAsyncWithHttpInfo(string id, RalvoBexHomelessPrimaryNighttimeResidenceDescriptor homelessPrimaryNighttimeResidenceDescriptor, string ifMatch = null);
    }
}
