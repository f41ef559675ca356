/*
 * Declares the client contract for language descriptor resources as six operations: delete by id,
 * list deletions, list, fetch by id, create and replace. Each operation comes in four shapes. The
 * synchronous pair sits first and the Task-returning pair second. Within each pair, the plain form
 * returns only the payload and the WithHttpInfo form wraps it in ApiResponse<T>, using
 * ApiResponse<Object> where the plain form returns nothing. The interface holds no state, and
 * implementers must also satisfy IApiAccessor, so a signature change here has to be mirrored in
 * all four shapes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
using RestSharp;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Every optional parameter here defaults to null. Under C# rules those defaults are bound at
    /// the call site from the static type, so a caller holding this interface gets these defaults
    /// even if an implementing class declares different ones.
    /// </summary>
    public interface ILanguageDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        void DeleteLanguageDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteLanguageDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same paging and change-version window as the listing below, but not totalCount
        /// or an id filter, and yields DeletedResource entries rather than descriptors. Offset and
        /// limit are int?, while the version bounds are long?.
        /// </summary>
        List<DeletedResource> DeletesLanguageDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesLanguageDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// All seven parameters are optional and positional, so GetLanguageDescriptors(0, 25) binds
        /// offset 0 and limit 25 and leaves the version bounds, totalCount, languageDescriptorId
        /// and snapshotIdentifier null. Reordering or inserting a parameter would silently rebind
        /// such calls.
        /// </summary>
        List<RalvoBexLanguageDescriptor> GetLanguageDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexLanguageDescriptor GetLanguageDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexLanguageDescriptor> GetLanguageDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostLanguageDescriptor(RalvoBexLanguageDescriptor languageDescriptor);
        ApiResponse<Object> PostLanguageDescriptorWithHttpInfo(RalvoBexLanguageDescriptor languageDescriptor);
        /// <summary>
        /// Takes the id apart from the body, plus the same optional ifMatch the delete takes, while
        /// Post accepts only the body.
        /// </summary>
        void PutLanguageDescriptor(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);
        ApiResponse<Object> PutLanguageDescriptorWithHttpInfo(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        Task DeleteLanguageDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteLanguageDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<System.Collections.Generic.List<DeletedResource>> DeletesLanguageDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesLanguageDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<System.Collections.Generic.List<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<System.Collections.Generic.List<RalvoBexLanguageDescriptor>>> GetLanguageDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexLanguageDescriptor> GetLanguageDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostLanguageDescriptorAsync(RalvoBexLanguageDescriptor languageDescriptor);
        Task<ApiResponse<Object>> PostLanguageDescriptorAsyncWithHttpInfo(RalvoBexLanguageDescriptor languageDescriptor);
        Task PutLanguageDescriptorAsync(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutLanguageDescriptorAsyncWithHttpInfo(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
