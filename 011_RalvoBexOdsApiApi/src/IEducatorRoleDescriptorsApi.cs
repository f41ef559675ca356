/*
 * Declares the client contract for educator role descriptor records, with
 * TpdmEducatorRoleDescriptor as the payload type. It covers six operations: delete one by id, list
 * deleted entries, list records, fetch one by id, create, and update by id. Each operation appears
 * four times: a synchronous call, a synchronous WithHttpInfo call, and the Task-returning versions
 * of both. The plain forms return only the payload or nothing. The WithHttpInfo forms return an
 * ApiResponse around that payload, using ApiResponse<Object> where the plain form is void. No
 * shared state or call order is expressed here.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor, so anything typed as this interface also carries that interface's
    /// members.
    /// </summary>
    public interface IEducatorRoleDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The id here is a string, while the list filter educatorRoleDescriptorId is an int?, so
        /// the two identify a record through different values and are not interchangeable. ifMatch
        /// is optional and defaults to null.
        /// </summary>
        void DeleteEducatorRoleDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteEducatorRoleDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries rather than descriptor objects. The paging and
        /// change-version parameters match those of GetEducatorRoleDescriptors, but there is no
        /// totalCount or id filter.
        /// </summary>
        List<DeletedResource> DeletesEducatorRoleDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesEducatorRoleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// All seven filters default to null, so callers can name only the ones they need. The
        /// change versions are long?, so they may exceed the int range used by offset and limit.
        /// </summary>
        List<TpdmEducatorRoleDescriptor> GetEducatorRoleDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educatorRoleDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<TpdmEducatorRoleDescriptor>> GetEducatorRoleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educatorRoleDescriptorId = null, string snapshotIdentifier = null);
        TpdmEducatorRoleDescriptor GetEducatorRoleDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<TpdmEducatorRoleDescriptor> GetEducatorRoleDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes no id and no ifMatch, unlike Put, so the body alone carries the record. The plain
        /// form is void; PostEducatorRoleDescriptorWithHttpInfo is the one that exposes the
        /// response.
        /// </summary>
        void PostEducatorRoleDescriptor(TpdmEducatorRoleDescriptor educatorRoleDescriptor);

        ApiResponse<Object> PostEducatorRoleDescriptorWithHttpInfo(TpdmEducatorRoleDescriptor educatorRoleDescriptor);
        void PutEducatorRoleDescriptor(string id, TpdmEducatorRoleDescriptor educatorRoleDescriptor, string ifMatch = null);

        ApiResponse<Object> PutEducatorRoleDescriptorWithHttpInfo(string id, TpdmEducatorRoleDescriptor educatorRoleDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        System.Threading.Tasks.Task DeleteEducatorRoleDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEducatorRoleDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesEducatorRoleDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesEducatorRoleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TpdmEducatorRoleDescriptor>> GetEducatorRoleDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educatorRoleDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TpdmEducatorRoleDescriptor>>> GetEducatorRoleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educatorRoleDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<TpdmEducatorRoleDescriptor> GetEducatorRoleDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<TpdmEducatorRoleDescriptor>> GetEducatorRoleDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEducatorRoleDescriptorAsync(TpdmEducatorRoleDescriptor educatorRoleDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostEducatorRoleDescriptorAsyncWithHttpInfo(TpdmEducatorRoleDescriptor educatorRoleDescriptor);
        System.Threading.Tasks.Task PutEducatorRoleDescriptorAsync(string id, TpdmEducatorRoleDescriptor educatorRoleDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutEducatorRoleDescriptorAsyncWithHttpInfo(string id, TpdmEducatorRoleDescriptor educatorRoleDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
