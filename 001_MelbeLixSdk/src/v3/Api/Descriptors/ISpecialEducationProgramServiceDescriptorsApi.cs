/*
 * Declares the client contract for reading, creating, replacing and removing
 * RalvoBexSpecialEducationProgramServiceDescriptor records. Six operations each come in four
 * shapes: plain synchronous, synchronous WithHttpInfo returning an ApiResponse wrapper, and
 * Task-based versions of both, which makes 24 members. The plain forms return only the payload or
 * nothing. The WithHttpInfo forms return the wrapper for callers that need more than the body. No
 * shared state or required call order is declared here.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Every implementer must supply all 24 members plus whatever IApiAccessor declares, so
    /// changing a signature here breaks each implementing class until that class is updated.
    /// </summary>
    public interface ISpecialEducationProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string, while the list query filters on an int? descriptor id. They are
        /// separate parameters, and one cannot be passed for the other without conversion.
        /// </summary>
        void DeleteSpecialEducationProgramServiceDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Because the plain form returns void, its WithHttpInfo partner returns
        /// ApiResponse&lt;Object&gt; instead of a typed payload.
        /// </summary>
        ApiResponse<Object> DeleteSpecialEducationProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Shares the list query's offset, limit and change-version parameters but has no
        /// totalCount or descriptor id filter.
        /// </summary>
        List<RalvoBexSpecialEducationProgramServiceDescriptor> DeletesSpecialEducationProgramServiceDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexSpecialEducationProgramServiceDescriptor>> DeletesSpecialEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// All filters default to null, so named arguments pick just the needed ones:
        /// GetSpecialEducationProgramServiceDescriptors(limit: 25, totalCount: true) leaves offset,
        /// both change versions and the id filter null.
        /// </summary>
        List<RalvoBexSpecialEducationProgramServiceDescriptor> GetSpecialEducationProgramServiceDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramServiceDescriptorId = null);
        ApiResponse<List<RalvoBexSpecialEducationProgramServiceDescriptor>> GetSpecialEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramServiceDescriptorId = null);
        RalvoBexSpecialEducationProgramServiceDescriptor GetSpecialEducationProgramServiceDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexSpecialEducationProgramServiceDescriptor> GetSpecialEducationProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostSpecialEducationProgramServiceDescriptor(RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor);
        ApiResponse<Object> PostSpecialEducationProgramServiceDescriptorWithHttpInfo(RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor);
        void PutSpecialEducationProgramServiceDescriptor(string id, RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSpecialEducationProgramServiceDescriptorWithHttpInfo(string id, RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each member repeats a synchronous one above with identical parameters,
        /// wrapped in a Task. Void methods become a plain Task.
        /// </summary>
        Task DeleteSpecialEducationProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteSpecialEducationProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexSpecialEducationProgramServiceDescriptor>> DeletesSpecialEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexSpecialEducationProgramServiceDescriptor>>> DeletesSpecialEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexSpecialEducationProgramServiceDescriptor>> GetSpecialEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramServiceDescriptorId = null);
        Task<ApiResponse<List<RalvoBexSpecialEducationProgramServiceDescriptor>>> GetSpecialEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramServiceDescriptorId = null);
        Task<RalvoBexSpecialEducationProgramServiceDescriptor> GetSpecialEducationProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexSpecialEducationProgramServiceDescriptor>> GetSpecialEducationProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostSpecialEducationProgramServiceDescriptorAsync(RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor);
        Task<ApiResponse<Object>> PostSpecialEducationProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor);
        Task PutSpecialEducationProgramServiceDescriptorAsync(string id, RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutSpecialEducationProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor, string ifMatch = null);
    }
}
