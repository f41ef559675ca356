/*
 * Defines the client contract for publication status descriptor records. Every operation appears
 * as a synchronous call, as a synchronous call whose result is wrapped in ApiResponse, and as an
 * asynchronous Task version of each. Single records are addressed by a string id for delete, fetch
 * and replace, and creation takes only a RalvoBexPublicationStatusDescriptor body. Two list calls
 * return deleted entries and current records respectively.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Any implementation also carries IApiAccessor's members, since this interface extends it.
    /// </summary>
    public interface IPublicationStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch defaults to null, so the id is the only argument a caller must supply.
        /// </summary>
        void DeletePublicationStatusDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeletePublicationStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Five optional arguments: offset and limit as int?, minChangeVersion and maxChangeVersion
        /// as long?, and snapshotIdentifier as a string; none is required.
        /// </summary>
        List<DeletedResource> DeletesPublicationStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesPublicationStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds two arguments the deletes listing lacks, a bool? totalCount and an int?
        /// publicationStatusDescriptorId, and returns RalvoBexPublicationStatusDescriptor records
        /// instead of DeletedResource entries.
        /// </summary>
        List<RalvoBexPublicationStatusDescriptor> GetPublicationStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? publicationStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexPublicationStatusDescriptor>> GetPublicationStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? publicationStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch where the delete and replace calls take ifMatch, plus the same
        /// optional snapshotIdentifier that the list calls accept.
        /// </summary>
        RalvoBexPublicationStatusDescriptor GetPublicationStatusDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexPublicationStatusDescriptor> GetPublicationStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostPublicationStatusDescriptor (RalvoBexPublicationStatusDescriptor publicationStatusDescriptor);
        ApiResponse<Object> PostPublicationStatusDescriptorWithHttpInfo (RalvoBexPublicationStatusDescriptor publicationStatusDescriptor);
        /// <summary>
        /// Unlike Post above, this takes the id as its own argument next to the body, and
        /// optionally an ifMatch string.
        /// </summary>
        void PutPublicationStatusDescriptor (string id, RalvoBexPublicationStatusDescriptor publicationStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutPublicationStatusDescriptorWithHttpInfo (string id, RalvoBexPublicationStatusDescriptor publicationStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The async counterparts start here; parameter lists and defaults match the synchronous
        /// methods one for one, and the results are wrapped in Task.
        /// </summary>
        Task DeletePublicationStatusDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeletePublicationStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesPublicationStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesPublicationStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexPublicationStatusDescriptor>> GetPublicationStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? publicationStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexPublicationStatusDescriptor>>> GetPublicationStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? publicationStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexPublicationStatusDescriptor> GetPublicationStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexPublicationStatusDescriptor>> GetPublicationStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostPublicationStatusDescriptorAsync (RalvoBexPublicationStatusDescriptor publicationStatusDescriptor);
        Task<ApiResponse<Object>> PostPublicationStatusDescriptorAsyncWithHttpInfo (RalvoBexPublicationStatusDescriptor publicationStatusDescriptor);
        Task PutPublicationStatusDescriptorAsync (string id, RalvoBexPublicationStatusDescriptor publicationStatusDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutPublicationStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexPublicationStatusDescriptor publicationStatusDescriptor, string ifMatch = null);
    }
}
