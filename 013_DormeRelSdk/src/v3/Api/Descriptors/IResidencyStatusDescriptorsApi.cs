/*
 * Defines the client surface for residency status descriptors, with
 * RalvoBexResidencyStatusDescriptor as the model for reads, creation and replacement, and
 * DeletedResource as the element of the deleted-entries listing. Each operation appears four
 * times: synchronous and Task-based, and for each of those, one form returning the bare result and
 * a WithHttpInfo form returning it inside ApiResponse. The four forms share one argument list and
 * its null defaults, so switching between them never changes what the caller passes. Because the
 * interface extends IApiAccessor, implementers must also provide that interface's members.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface IResidencyStatusDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        
        
        /// <summary>
        /// id is required and typed as a string; ifMatch defaults to null.
        /// </summary>
        void DeleteResidencyStatusDescriptorById (string id, string ifMatch = null);

        
        
        
        
        ApiResponse<object> DeleteResidencyStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

                
        
        
        
        /// <summary>
        /// Every argument is optional and null unless given. Unlike GetResidencyStatusDescriptors,
        /// this listing has no totalCount or key filter.
        /// </summary>
        List<DeletedResource> DeletesResidencyStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

                
        
        
        
        ApiResponse<List<DeletedResource>> DeletesResidencyStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        
        
        
        
        /// <summary>
        /// The key filter residencyStatusDescriptorId is int?, not the string used by
        /// GetResidencyStatusDescriptorsById, and totalCount can be true, false or null.
        /// </summary>
        List<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? residencyStatusDescriptorId = null, string snapshotIdentifier = null);

                
        
        
        
        ApiResponse<List<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? residencyStatusDescriptorId = null, string snapshotIdentifier = null);

        
        
        
        
        /// <summary>
        /// Returns a single model. ifNoneMatch comes before snapshotIdentifier, so passing only the
        /// snapshot needs a named argument or a null in between.
        /// </summary>
        RalvoBexResidencyStatusDescriptor GetResidencyStatusDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

                
        
        
        
        ApiResponse<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        
        
        
        /// <summary>
        /// Only the model is passed; creation has no id or ifMatch argument.
        /// </summary>
        void PostResidencyStatusDescriptor (RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);

                
        
        
        
        ApiResponse<object> PostResidencyStatusDescriptorWithHttpInfo (RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);

        
        
        
        
        
        
        /// <summary>
        /// id and the model are separate arguments. ifMatch is optional and comes last, so a
        /// positional call can simply leave it out.
        /// </summary>
        void PutResidencyStatusDescriptor (string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null);

                
        
        
        
        
        
        
        ApiResponse<object> PutResidencyStatusDescriptorWithHttpInfo (string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null);

        #endregion Synchronous Operations
        #region Asynchronous Operations

        /// <summary>
        /// The Task-based forms mirror the synchronous ones member for member, and a void call maps
        /// to a non-generic Task.
        /// </summary>
        Task DeleteResidencyStatusDescriptorByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteResidencyStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<DeletedResource>> DeletesResidencyStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<DeletedResource>>> DeletesResidencyStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<List<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? residencyStatusDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexResidencyStatusDescriptor>>> GetResidencyStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? residencyStatusDescriptorId = null, string snapshotIdentifier = null);

        Task<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// The result type nests as
        /// Task&lt;ApiResponse&lt;RalvoBexResidencyStatusDescriptor&gt;&gt;, so awaiting it gives
        /// the wrapper, not the bare model.
        /// </summary>
        Task<ApiResponse<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task PostResidencyStatusDescriptorAsync (RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);

        Task<ApiResponse<object>> PostResidencyStatusDescriptorAsyncWithHttpInfo (RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);

        Task PutResidencyStatusDescriptorAsync (string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutResidencyStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
