/*
 * Declares the client contract for one descriptor resource as six operations: delete one by id,
 * list deletions, list, fetch one by id, create and update. Each operation comes in a plain form
 * and a WithHttpInfo twin. The twin has the same parameters and returns an ApiResponse of the
 * plain form's type, with Object used where the plain form is void. The Async section mirrors the
 * synchronous one method for method, wrapping each return in a Task.
 */
using System;
using System.Collections.Generic;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Because this extends IApiAccessor, an implementation must satisfy that interface's members
    /// as well as the 24 declared here.
    /// </summary>
    public interface IDisabilityDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The id here is a string, while the list call filters on an int? disabilityDescriptorId,
        /// so the two identifiers are not interchangeable by type; ifMatch may be omitted.
        /// </summary>
        void DeleteDisabilityDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteDisabilityDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes the list call's paging and change-version parameters, but not its totalCount or
        /// disabilityDescriptorId filter, and yields DeletedResource entries rather than
        /// descriptors.
        /// </summary>
        List<DeletedResource> DeletesDisabilityDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesDisabilityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// All seven parameters default to null, so a call with no arguments compiles. The
        /// change-version bounds are long? while offset and limit are int?, so a bound above
        /// 2,147,483,647 still fits.
        /// </summary>
        List<RalvoBexDisabilityDescriptor> GetDisabilityDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexDisabilityDescriptor>> GetDisabilityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes an optional ifNoneMatch, not the ifMatch that the delete and update calls take.
        /// </summary>
        RalvoBexDisabilityDescriptor GetDisabilityDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDisabilityDescriptor> GetDisabilityDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create passes only the model; the update call below takes the id as a separate argument
        /// next to the model.
        /// </summary>
        void PostDisabilityDescriptor (RalvoBexDisabilityDescriptor disabilityDescriptor);
        ApiResponse<Object> PostDisabilityDescriptorWithHttpInfo (RalvoBexDisabilityDescriptor disabilityDescriptor);
        void PutDisabilityDescriptor (string id, RalvoBexDisabilityDescriptor disabilityDescriptor, string ifMatch = null);
        ApiResponse<Object> PutDisabilityDescriptorWithHttpInfo (string id, RalvoBexDisabilityDescriptor disabilityDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each method here matches the synchronous method of the same stem: void becomes Task and
        /// T becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteDisabilityDescriptorByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// In these names Async comes before WithHttpInfo, so a call must be written as
        /// ByIdAsyncWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisabilityDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesDisabilityDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesDisabilityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexDisabilityDescriptor>> GetDisabilityDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisabilityDescriptor>>> GetDisabilityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexDisabilityDescriptor> GetDisabilityDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisabilityDescriptor>> GetDisabilityDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostDisabilityDescriptorAsync (RalvoBexDisabilityDescriptor disabilityDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisabilityDescriptorAsyncWithHttpInfo (RalvoBexDisabilityDescriptor disabilityDescriptor);
        System.Threading.Tasks.Task PutDisabilityDescriptorAsync (string id, RalvoBexDisabilityDescriptor disabilityDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisabilityDescriptorAsyncWithHttpInfo (string id, RalvoBexDisabilityDescriptor disabilityDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
