/*
 * Declares what a client for reporter description descriptors must offer: removal by key, a
 * listing of DeletedResource entries, list and single reads returning
 * RalvoBexReporterDescriptionDescriptor, and creation and replacement from that same model.
 * Operations come in matched sets of four, synchronous and Task-based, each with and without an
 * ApiResponse wrapper around the result. All four members of a set take the same arguments with
 * the same null defaults. Where the plain form is void, its wrapped form uses object as the type
 * argument. The inherited IApiAccessor members are part of the contract too.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface IReporterDescriptionDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        
        
        /// <summary>
        /// id has no default and must be supplied; if ifMatch is left out, it is null.
        /// </summary>
        void DeleteReporterDescriptionDescriptorById (string id, string ifMatch = null);

        
        
        
        
        /// <summary>
        /// Returns ApiResponse&lt;object&gt; because the plain delete has no result type to wrap.
        /// </summary>
        ApiResponse<object> DeleteReporterDescriptionDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

                
        
        
        
        /// <summary>
        /// offset and limit are int? and the change-version bounds are long?, all defaulting to
        /// null, so a caller can pass any subset of them. At the type level, a null is distinct
        /// from 0.
        /// </summary>
        List<DeletedResource> DeletesReporterDescriptionDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

                
        
        
        
        ApiResponse<List<DeletedResource>> DeletesReporterDescriptionDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        
        
        
        
        /// <summary>
        /// Adds two filters that the deletes listing lacks: totalCount, a bool? whose three states
        /// are true, false and null, and reporterDescriptionDescriptorId, an int? whose type
        /// differs from the string id used by the by-id methods.
        /// </summary>
        List<RalvoBexReporterDescriptionDescriptor> GetReporterDescriptionDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reporterDescriptionDescriptorId = null, string snapshotIdentifier = null);

                
        
        
        
        ApiResponse<List<RalvoBexReporterDescriptionDescriptor>> GetReporterDescriptionDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reporterDescriptionDescriptorId = null, string snapshotIdentifier = null);

        
        
        
        
        /// <summary>
        /// Reads a single item: id is mandatory, while ifNoneMatch and snapshotIdentifier are
        /// optional and come in that order.
        /// </summary>
        RalvoBexReporterDescriptionDescriptor GetReporterDescriptionDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

                
        
        
        
        ApiResponse<RalvoBexReporterDescriptionDescriptor> GetReporterDescriptionDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        
        
        
        /// <summary>
        /// Takes only the model; creation has no key or condition argument.
        /// </summary>
        void PostReporterDescriptionDescriptor (RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);

                
        
        
        
        ApiResponse<object> PostReporterDescriptionDescriptorWithHttpInfo (RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);

        
        
        
        
        
        
        /// <summary>
        /// Unlike Post, the key is its own argument beside the model, and no rule in the signature
        /// ties the two together.
        /// </summary>
        void PutReporterDescriptionDescriptor (string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);

                
        
        
        
        
        
        
        ApiResponse<object> PutReporterDescriptionDescriptorWithHttpInfo (string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);

        #endregion Synchronous Operations
        #region Asynchronous Operations

        Task DeleteReporterDescriptionDescriptorByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteReporterDescriptionDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// The Async forms return Task&lt;T&gt; for the same T as the synchronous call, here
        /// Task&lt;List&lt;DeletedResource&gt;&gt;.
        /// </summary>
        Task<List<DeletedResource>> DeletesReporterDescriptionDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<DeletedResource>>> DeletesReporterDescriptionDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<List<RalvoBexReporterDescriptionDescriptor>> GetReporterDescriptionDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reporterDescriptionDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexReporterDescriptionDescriptor>>> GetReporterDescriptionDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reporterDescriptionDescriptorId = null, string snapshotIdentifier = null);

        Task<RalvoBexReporterDescriptionDescriptor> GetReporterDescriptionDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexReporterDescriptionDescriptor>> GetReporterDescriptionDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task PostReporterDescriptionDescriptorAsync (RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);

        Task<ApiResponse<object>> PostReporterDescriptionDescriptorAsyncWithHttpInfo (RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);

        Task PutReporterDescriptionDescriptorAsync (string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);

        /// <summary>
        /// The last member of the async set; like its synchronous twin, it takes id, the model and
        /// an optional ifMatch.
        /// </summary>
        Task<ApiResponse<object>> PutReporterDescriptionDescriptorAsyncWithHttpInfo (string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
