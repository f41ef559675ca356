/*
 * Defines the twenty-four operations a client offers for restraint event reason descriptors.
 * Single-record calls are keyed by a string id, and the two list calls take nullable paging and
 * change-version arguments. Operations come in pairs: a plain one returning the model, a list or
 * nothing, and a WithHttpInfo one returning ApiResponse around the same result. The blocking set
 * runs first, and its Task-returning copy follows in the same order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Contract for restraint event reason descriptors, with RalvoBexRestraintEventReasonDescriptor
    /// models. It keeps the same member set and order as the other descriptor contracts.
    /// </summary>
    public interface IRestraintEventReasonDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Single-record delete takes a string id plus an optional ifMatch, which is null unless
        /// the caller supplies it.
        /// </summary>
        void DeleteRestraintEventReasonDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteRestraintEventReasonDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns List&lt;RalvoBexRestraintEventReasonDescriptor&gt; and accepts no totalCount;
        /// only the list query below takes that flag.
        /// </summary>
        List<RalvoBexRestraintEventReasonDescriptor> DeletesRestraintEventReasonDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexRestraintEventReasonDescriptor>> DeletesRestraintEventReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// All six arguments are optional and nullable. Calling with none, as in
        /// GetRestraintEventReasonDescriptors(), is valid C# and passes six nulls.
        /// </summary>
        List<RalvoBexRestraintEventReasonDescriptor> GetRestraintEventReasonDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? restraintEventReasonDescriptorId = null);
        ApiResponse<List<RalvoBexRestraintEventReasonDescriptor>> GetRestraintEventReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? restraintEventReasonDescriptorId = null);
        /// <summary>
        /// Returns a single model rather than a list, and ifNoneMatch is its only optional
        /// argument.
        /// </summary>
        RalvoBexRestraintEventReasonDescriptor GetRestraintEventReasonDescriptorsById (string id, string ifNoneMatch = null);
        /// <summary>
        /// WithHttpInfo form of the by-id read, wrapping the same model in
        /// ApiResponse&lt;RalvoBexRestraintEventReasonDescriptor&gt;.
        /// </summary>
        ApiResponse<RalvoBexRestraintEventReasonDescriptor> GetRestraintEventReasonDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Post has no id or precondition argument, while Put below adds both.
        /// </summary>
        void PostRestraintEventReasonDescriptor (RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor);
        ApiResponse<Object> PostRestraintEventReasonDescriptorWithHttpInfo (RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor);
        /// <summary>
        /// The id is passed separately from the model, so both must be supplied; ifMatch stays
        /// optional.
        /// </summary>
        void PutRestraintEventReasonDescriptor (string id, RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor, string ifMatch = null);
        ApiResponse<Object> PutRestraintEventReasonDescriptorWithHttpInfo (string id, RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor, string ifMatch = null);
        /// <summary>
        /// The async copies start here, listed in the same order as the sync members above.
        /// </summary>
        Task DeleteRestraintEventReasonDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteRestraintEventReasonDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<RalvoBexRestraintEventReasonDescriptor>> DeletesRestraintEventReasonDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The nesting is Task, then ApiResponse, then List, so awaiting yields the ApiResponse
        /// wrapper rather than the bare list.
        /// </summary>
        Task<ApiResponse<List<RalvoBexRestraintEventReasonDescriptor>>> DeletesRestraintEventReasonDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexRestraintEventReasonDescriptor>> GetRestraintEventReasonDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? restraintEventReasonDescriptorId = null);
        Task<ApiResponse<List<RalvoBexRestraintEventReasonDescriptor>>> GetRestraintEventReasonDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? restraintEventReasonDescriptorId = null);
        Task<RalvoBexRestraintEventReasonDescriptor> GetRestraintEventReasonDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexRestraintEventReasonDescriptor>> GetRestraintEventReasonDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        Task PostRestraintEventReasonDescriptorAsync (RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor);
        Task<ApiResponse<Object>> PostRestraintEventReasonDescriptorAsyncWithHttpInfo (RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor);
        Task PutRestraintEventReasonDescriptorAsync (string id, RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutRestraintEventReasonDescriptorAsyncWithHttpInfo (string id, RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor, string ifMatch = null);
    }
}
