/*
 * Declares the client contract for one descriptor resource typed as
 * RalvoBexIncidentLocationDescriptor, with six operations: delete by id, a Deletes listing, a
 * filtered list, fetch by id, create, and replace by id. Each operation is declared four times: a
 * synchronous call, a synchronous WithHttpInfo call returning a Client.ApiResponse wrapper, and
 * Task-returning async versions of both. Every optional argument defaults to null, so a caller
 * passes only the filters or preconditions it needs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends Client.IApiAccessor, so an implementer must satisfy that accessor contract as well
    /// as the 24 operation signatures declared here.
    /// </summary>
    public interface IIncidentLocationDescriptorsApi : Client.IApiAccessor
    {
        /// <summary>
        /// The plain form returns nothing. Its WithHttpInfo twin returns
        /// Client.ApiResponse&lt;Object&gt; for the same call, which is where a caller reads
        /// response details when there is no typed body.
        /// </summary>
        void DeleteIncidentLocationDescriptorById(string id, string ifMatch = null);
        Client.ApiResponse<Object> DeleteIncidentLocationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the paging and change-version arguments of the list query but neither totalCount
        /// nor an id filter. Each is an int?, so null means not supplied rather than zero.
        /// </summary>
        List<RalvoBexIncidentLocationDescriptor> DeletesIncidentLocationDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Client.ApiResponse<List<RalvoBexIncidentLocationDescriptor>> DeletesIncidentLocationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// incidentLocationDescriptorId is an int? filter, while the ById methods take a string id,
        /// so the two identifiers are not interchangeable in these signatures.
        /// </summary>
        List<RalvoBexIncidentLocationDescriptor> GetIncidentLocationDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? incidentLocationDescriptorId = null);
        Client.ApiResponse<List<RalvoBexIncidentLocationDescriptor>> GetIncidentLocationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? incidentLocationDescriptorId = null);
        RalvoBexIncidentLocationDescriptor GetIncidentLocationDescriptorsById(string id, string ifNoneMatch = null);
        Client.ApiResponse<RalvoBexIncidentLocationDescriptor> GetIncidentLocationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes only the body, with no id or ifMatch argument, whereas Put below takes the
        /// string id, the body and an optional ifMatch.
        /// </summary>
        void PostIncidentLocationDescriptor(RalvoBexIncidentLocationDescriptor incidentLocationDescriptor);
        Client.ApiResponse<Object> PostIncidentLocationDescriptorWithHttpInfo(RalvoBexIncidentLocationDescriptor incidentLocationDescriptor);
        void PutIncidentLocationDescriptor(string id, RalvoBexIncidentLocationDescriptor incidentLocationDescriptor, string ifMatch = null);
        Client.ApiResponse<Object> PutIncidentLocationDescriptorWithHttpInfo(string id, RalvoBexIncidentLocationDescriptor incidentLocationDescriptor, string ifMatch = null);
        /// <summary>
        /// In async names, WithHttpInfo comes after Async, as in
        /// DeleteIncidentLocationDescriptorByIdAsyncWithHttpInfo, and implementers must use these
        /// exact names.
        /// </summary>
        Task DeleteIncidentLocationDescriptorByIdAsync(string id, string ifMatch = null);
        Task<Client.ApiResponse<Object>> DeleteIncidentLocationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexIncidentLocationDescriptor>> DeletesIncidentLocationDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<Client.ApiResponse<List<RalvoBexIncidentLocationDescriptor>>> DeletesIncidentLocationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexIncidentLocationDescriptor>> GetIncidentLocationDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? incidentLocationDescriptorId = null);
        Task<Client.ApiResponse<List<RalvoBexIncidentLocationDescriptor>>> GetIncidentLocationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? incidentLocationDescriptorId = null);
        Task<RalvoBexIncidentLocationDescriptor> GetIncidentLocationDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<Client.ApiResponse<RalvoBexIncidentLocationDescriptor>> GetIncidentLocationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostIncidentLocationDescriptorAsync(RalvoBexIncidentLocationDescriptor incidentLocationDescriptor);
        Task<Client.ApiResponse<Object>> PostIncidentLocationDescriptorAsyncWithHttpInfo(RalvoBexIncidentLocationDescriptor incidentLocationDescriptor);
        Task PutIncidentLocationDescriptorAsync(string id, RalvoBexIncidentLocationDescriptor incidentLocationDescriptor, string ifMatch = null);
        Task<Client.ApiResponse<Object>> PutIncidentLocationDescriptorAsyncWithHttpInfo(string id, RalvoBexIncidentLocationDescriptor incidentLocationDescriptor, string ifMatch = null);
    }
}
