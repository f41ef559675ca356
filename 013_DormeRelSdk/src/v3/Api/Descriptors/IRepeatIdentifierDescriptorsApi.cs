/*
 * Declares the client contract for repeat identifier descriptor resources: deleting one by key,
 * listing deleted entries as DeletedResource, listing and fetching
 * RalvoBexRepeatIdentifierDescriptor values, and creating or replacing one. Each operation has
 * four forms that share one parameter list: a plain call, a WithHttpInfo call that wraps the same
 * result in ApiResponse, and Task-returning versions of both. A plain call that returns void pairs
 * with ApiResponse<object> in its WithHttpInfo form. Because the interface extends IApiAccessor,
 * an implementing class must also supply that interface's members.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface IRepeatIdentifierDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        
        
        /// <summary>
        /// The key is a string with no default, while ifMatch is optional and null unless given.
        /// The void return gives the caller nothing back from a normal return, so use the
        /// WithHttpInfo form when the response itself matters.
        /// </summary>
        void DeleteRepeatIdentifierDescriptorById (string id, string ifMatch = null);

        
        
        
        
        ApiResponse<object> DeleteRepeatIdentifierDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

                
        
        
        
        /// <summary>
        /// Every filter is nullable and defaults to null, so leaving one out is different from
        /// passing 0. The change-version bounds are long, which is wider than the int offset and
        /// limit. Unlike GetRepeatIdentifierDescriptors, this listing has no totalCount or key
        /// filter.
        /// </summary>
        List<DeletedResource> DeletesRepeatIdentifierDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

                
        
        
        
        ApiResponse<List<DeletedResource>> DeletesRepeatIdentifierDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        
        
        
        
        /// <summary>
        /// totalCount is bool?, so it has three states: true, false and null. The key filter
        /// repeatIdentifierDescriptorId is int?, while the by-id calls take a string, so a value
        /// can move between them only after conversion.
        /// </summary>
        List<RalvoBexRepeatIdentifierDescriptor> GetRepeatIdentifierDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? repeatIdentifierDescriptorId = null, string snapshotIdentifier = null);

                
        
        
        
        ApiResponse<List<RalvoBexRepeatIdentifierDescriptor>> GetRepeatIdentifierDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? repeatIdentifierDescriptorId = null, string snapshotIdentifier = null);

        
        
        
        
        /// <summary>
        /// Yields one descriptor rather than a list, and only id is required. ifNoneMatch comes
        /// before snapshotIdentifier, so passing only the snapshot needs a named argument or an
        /// explicit null in between.
        /// </summary>
        RalvoBexRepeatIdentifierDescriptor GetRepeatIdentifierDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

                
        
        
        
        ApiResponse<RalvoBexRepeatIdentifierDescriptor> GetRepeatIdentifierDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        
        
        
        /// <summary>
        /// There is no id parameter here, unlike Put, so the payload is the only input.
        /// </summary>
        void PostRepeatIdentifierDescriptor (RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor);

                
        
        
        
        ApiResponse<object> PostRepeatIdentifierDescriptorWithHttpInfo (RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor);

        
        
        
        
        
        
        /// <summary>
        /// Key and payload are separate arguments, and nothing in the signature makes them agree;
        /// ifMatch is last and optional.
        /// </summary>
        void PutRepeatIdentifierDescriptor (string id, RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor, string ifMatch = null);

                
        
        
        
        
        
        
        ApiResponse<object> PutRepeatIdentifierDescriptorWithHttpInfo (string id, RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor, string ifMatch = null);

        #endregion Synchronous Operations
        #region Asynchronous Operations

        /// <summary>
        /// Each async member keeps the parameters and defaults of its synchronous twin, and a void
        /// call becomes a non-generic Task.
        /// </summary>
        Task DeleteRepeatIdentifierDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Async comes before WithHttpInfo in these names, and the wrapper sits inside the Task, as
        /// in Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        Task<ApiResponse<object>> DeleteRepeatIdentifierDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<DeletedResource>> DeletesRepeatIdentifierDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<DeletedResource>>> DeletesRepeatIdentifierDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<List<RalvoBexRepeatIdentifierDescriptor>> GetRepeatIdentifierDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? repeatIdentifierDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexRepeatIdentifierDescriptor>>> GetRepeatIdentifierDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? repeatIdentifierDescriptorId = null, string snapshotIdentifier = null);

        Task<RalvoBexRepeatIdentifierDescriptor> GetRepeatIdentifierDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexRepeatIdentifierDescriptor>> GetRepeatIdentifierDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task PostRepeatIdentifierDescriptorAsync (RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor);

        Task<ApiResponse<object>> PostRepeatIdentifierDescriptorAsyncWithHttpInfo (RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor);

        Task PutRepeatIdentifierDescriptorAsync (string id, RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutRepeatIdentifierDescriptorAsyncWithHttpInfo (string id, RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
