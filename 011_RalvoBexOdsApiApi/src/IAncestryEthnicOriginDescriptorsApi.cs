/*
 * Defines the client contract for Model.RalvoBexAncestryEthnicOriginDescriptor resources: six
 * operations, each with a blocking and a Task form, and each of those with a bare-result and an
 * ApiResponse-wrapped form. The bare forms return the payload or nothing. The WithHttpInfo forms
 * return ApiResponse of the same type, or ApiResponse<object> where the bare form is void.
 * Implementers must provide all 24 members.
 */
using RalvoBex.OdsApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Every member here is abstract, so adding a member or a parameter breaks every class that
    /// implements the interface until that class is updated to match.
    /// </summary>
    public interface IAncestryEthnicOriginDescriptorsApi : IApiAccessor
    {
        void DeleteAncestryEthnicOriginDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The void DeleteAncestryEthnicOriginDescriptorById gives the caller nothing back; this
        /// WithHttpInfo twin is the one that returns a value, typed ApiResponse&lt;object&gt;.
        /// </summary>
        ApiResponse<object> DeleteAncestryEthnicOriginDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, while minChangeVersion and maxChangeVersion are long?, so
        /// change-version bounds can exceed int range but paging values cannot.
        /// </summary>
        List<Model.DeletedResource> DeletesAncestryEthnicOriginDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<Model.DeletedResource>> DeletesAncestryEthnicOriginDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// totalCount is a bool?, so omitting it, passing false and passing true are three distinct
        /// inputs at the signature level; it appears only on the list Get members, not on Deletes.
        /// </summary>
        List<Model.RalvoBexAncestryEthnicOriginDescriptor> GetAncestryEthnicOriginDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? ancestryEthnicOriginDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<Model.RalvoBexAncestryEthnicOriginDescriptor>> GetAncestryEthnicOriginDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? ancestryEthnicOriginDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The by-id read takes ifNoneMatch, whereas the delete and Put members take ifMatch; Post
        /// takes neither.
        /// </summary>
        Model.RalvoBexAncestryEthnicOriginDescriptor GetAncestryEthnicOriginDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<Model.RalvoBexAncestryEthnicOriginDescriptor> GetAncestryEthnicOriginDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostAncestryEthnicOriginDescriptor(Model.RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor);
        ApiResponse<object> PostAncestryEthnicOriginDescriptorWithHttpInfo(Model.RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor);
        void PutAncestryEthnicOriginDescriptor(string id, Model.RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor, string ifMatch = null);
        /// <summary>
        /// snapshotIdentifier appears on the three read operations but not on delete by id, Post or
        /// Put.
        /// </summary>
        ApiResponse<object> PutAncestryEthnicOriginDescriptorWithHttpInfo(string id, Model.RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor, string ifMatch = null);
        Task DeleteAncestryEthnicOriginDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteAncestryEthnicOriginDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<Model.DeletedResource>> DeletesAncestryEthnicOriginDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<Model.DeletedResource>>> DeletesAncestryEthnicOriginDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async members keep the same parameter order and defaults as their blocking counterparts,
        /// so a positional call converts by switching to the Async name and awaiting it.
        /// </summary>
        Task<List<Model.RalvoBexAncestryEthnicOriginDescriptor>> GetAncestryEthnicOriginDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? ancestryEthnicOriginDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<Model.RalvoBexAncestryEthnicOriginDescriptor>>> GetAncestryEthnicOriginDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? ancestryEthnicOriginDescriptorId = null, string snapshotIdentifier = null);
        Task<Model.RalvoBexAncestryEthnicOriginDescriptor> GetAncestryEthnicOriginDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<Model.RalvoBexAncestryEthnicOriginDescriptor>> GetAncestryEthnicOriginDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostAncestryEthnicOriginDescriptorAsync(Model.RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor);
        Task<ApiResponse<object>> PostAncestryEthnicOriginDescriptorAsyncWithHttpInfo(Model.RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor);
        Task PutAncestryEthnicOriginDescriptorAsync(string id, Model.RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutAncestryEthnicOriginDescriptorAsyncWithHttpInfo(string id, Model.RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor, string ifMatch = null);
    }
}
