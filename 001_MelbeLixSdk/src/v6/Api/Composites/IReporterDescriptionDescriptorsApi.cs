using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Contract for the reporter description descriptor resource. Every operation comes in two
    /// forms. The plain form returns only the payload, or nothing. The WithHttpInfo form returns an
    /// ApiResponse wrapper instead. Any change to one signature should be mirrored in the
    /// sync/async and plain/WithHttpInfo counterparts, so callers can switch between them freely.
    /// </summary>
    public interface IReporterDescriptionDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one descriptor by its resource id. The optional ifMatch value is for a
        /// conditional delete against a known entity tag; leaving it null makes the request
        /// unconditional. There is no return value, so callers who need the status or headers
        /// should use the WithHttpInfo form.
        /// </summary>
        void DeleteReporterDescriptionDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same operation as the plain delete, but returns the response wrapper. The payload type
        /// is Object because a delete carries no typed body.
        /// </summary>
        ApiResponse<Object> DeleteReporterDescriptionDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages through tracked deletions. Offset and limit select the page, and the
        /// change-version pair narrows results to a window of changes. Each nullable argument left
        /// at null is simply not supplied. The snapshotIdentifier ties the read to one snapshot, so
        /// consecutive pages stay consistent while data changes.
        /// </summary>
        List<TrackedChangesRalvoBexReporterDescriptionDescriptorDelete> DeletesReporterDescriptionDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Wrapper form of the deletions page. Use it when the caller needs more than the list,
        /// such as the total count that totalCount asks for, which is not part of the list itself.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexReporterDescriptionDescriptorDelete>> DeletesReporterDescriptionDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Lists descriptors with the same paging and change-version filters as the tracked-change
        /// reads. The extra reporterDescriptionDescriptorId filter is an int, unlike the string id
        /// used by the by-id operations, so the two identifiers are not interchangeable.
        /// </summary>
        List<RalvoBexReporterDescriptionDescriptor> GetReporterDescriptionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reporterDescriptionDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Wrapper form of the list read, for callers that need response details alongside the
        /// page.
        /// </summary>
        ApiResponse<List<RalvoBexReporterDescriptionDescriptor>> GetReporterDescriptionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reporterDescriptionDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexReporterDescriptionDescriptor</returns>
        RalvoBexReporterDescriptionDescriptor GetReporterDescriptionDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexReporterDescriptionDescriptor</returns>
        ApiResponse<RalvoBexReporterDescriptionDescriptor> GetReporterDescriptionDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Pages through key changes rather than deletions. The arguments match the deletions read,
        /// so a sync job can walk both feeds over the same change-version window and snapshot.
        /// </summary>
        List<TrackedChangesRalvoBexReporterDescriptionDescriptorKeyChange> KeyChangesReporterDescriptionDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Wrapper form of the key-changes page.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexReporterDescriptionDescriptorKeyChange>> KeyChangesReporterDescriptionDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates a descriptor from the given body. There is no id argument and no return value,
        /// so any identity assigned on creation has to be read from the WithHttpInfo form.
        /// </summary>
        void PostReporterDescriptionDescriptor(RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);
        /// <summary>
        /// Wrapper form of create, giving access to the response that the void form discards.
        /// </summary>
        ApiResponse<Object> PostReporterDescriptionDescriptorWithHttpInfo(RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);
        /// <summary>
        /// Replaces the descriptor addressed by id with the given body. The optional ifMatch value
        /// makes the update conditional on an entity tag, which guards against overwriting a
        /// concurrent change.
        /// </summary>
        void PutReporterDescriptionDescriptor(string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);
        /// <summary>
        /// Wrapper form of the update. The payload type is Object because no typed body is
        /// returned.
        /// </summary>
        ApiResponse<Object> PutReporterDescriptionDescriptorWithHttpInfo(string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        Task DeleteReporterDescriptionDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> DeleteReporterDescriptionDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexReporterDescriptionDescriptorDelete&gt;</returns>
        Task<List<TrackedChangesRalvoBexReporterDescriptionDescriptorDelete>> DeletesReporterDescriptionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexReporterDescriptionDescriptorDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexReporterDescriptionDescriptorDelete>>> DeletesReporterDescriptionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="reporterDescriptionDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexReporterDescriptionDescriptor&gt;</returns>
        Task<List<RalvoBexReporterDescriptionDescriptor>> GetReporterDescriptionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reporterDescriptionDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="reporterDescriptionDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexReporterDescriptionDescriptor&gt;)</returns>
        Task<ApiResponse<List<RalvoBexReporterDescriptionDescriptor>>> GetReporterDescriptionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reporterDescriptionDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexReporterDescriptionDescriptor</returns>
        Task<RalvoBexReporterDescriptionDescriptor> GetReporterDescriptionDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexReporterDescriptionDescriptor)</returns>
        Task<ApiResponse<RalvoBexReporterDescriptionDescriptor>> GetReporterDescriptionDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexReporterDescriptionDescriptorKeyChange&gt;</returns>
        Task<List<TrackedChangesRalvoBexReporterDescriptionDescriptorKeyChange>> KeyChangesReporterDescriptionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexReporterDescriptionDescriptorKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexReporterDescriptionDescriptorKeyChange>>> KeyChangesReporterDescriptionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="reporterDescriptionDescriptor"></param>
        /// <returns>Task</returns>
        Task PostReporterDescriptionDescriptorAsync(RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="reporterDescriptionDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PostReporterDescriptionDescriptorAsyncWithHttpInfo(RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="reporterDescriptionDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        Task PutReporterDescriptionDescriptorAsync(string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="reporterDescriptionDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PutReporterDescriptionDescriptorAsyncWithHttpInfo(string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);
    }
}
