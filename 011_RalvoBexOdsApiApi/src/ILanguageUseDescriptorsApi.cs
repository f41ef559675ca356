/*
 * Declares the contract for reading and writing language use descriptor resources, with the same
 * six operations and four-way split as the other descriptor interfaces. Synchronous members return
 * the model, a list or nothing, and their WithHttpInfo twins wrap that in ApiResponse<T>. The
 * asynchronous region repeats the same twelve signatures as Task and Task<T>. Implementations must
 * also meet IApiAccessor.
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
    /// Because the interface fixes every member's signature, adding or renaming an operation forces
    /// each implementing class to change. A new parameter should therefore be added to all four
    /// shapes of that operation at once.
    /// </summary>
    public interface ILanguageUseDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        void DeleteLanguageUseDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteLanguageUseDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The element type is DeletedResource rather than RalvoBexLanguageUseDescriptor. Compared
        /// with the listing below, this member lacks totalCount and the languageUseDescriptorId
        /// filter but keeps the same paging, version window and snapshotIdentifier.
        /// </summary>
        List<DeletedResource> DeletesLanguageUseDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesLanguageUseDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Named arguments avoid relying on order. For example, GetLanguageUseDescriptors(limit:
        /// 50, totalCount: true) sets just those two and leaves the other five null.
        /// </summary>
        List<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageUseDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageUseDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexLanguageUseDescriptor GetLanguageUseDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post accepts only the body, with no id or ifMatch, whereas the put below needs the id as
        /// its own argument next to the body.
        /// </summary>
        void PostLanguageUseDescriptor(RalvoBexLanguageUseDescriptor languageUseDescriptor);
        ApiResponse<Object> PostLanguageUseDescriptorWithHttpInfo(RalvoBexLanguageUseDescriptor languageUseDescriptor);
        void PutLanguageUseDescriptor(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);
        ApiResponse<Object> PutLanguageUseDescriptorWithHttpInfo(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        Task DeleteLanguageUseDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteLanguageUseDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<System.Collections.Generic.List<DeletedResource>> DeletesLanguageUseDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesLanguageUseDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<System.Collections.Generic.List<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageUseDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<System.Collections.Generic.List<RalvoBexLanguageUseDescriptor>>> GetLanguageUseDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageUseDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same three parameters as the synchronous fetch; ifNoneMatch and
        /// snapshotIdentifier stay null unless passed.
        /// </summary>
        Task<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostLanguageUseDescriptorAsync(RalvoBexLanguageUseDescriptor languageUseDescriptor);
        Task<ApiResponse<Object>> PostLanguageUseDescriptorAsyncWithHttpInfo(RalvoBexLanguageUseDescriptor languageUseDescriptor);
        Task PutLanguageUseDescriptorAsync(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutLanguageUseDescriptorAsyncWithHttpInfo(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
