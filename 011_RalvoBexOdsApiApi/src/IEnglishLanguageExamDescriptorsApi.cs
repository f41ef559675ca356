/*
 * Specifies the operations on English language exam descriptor records.
 * TpdmEnglishLanguageExamDescriptor is the payload for reads, creation and updates, and
 * DeletedResource is used for the deletion listing. Six operations are offered, each four ways:
 * synchronous, synchronous WithHttpInfo, asynchronous, and asynchronous WithHttpInfo, all sharing
 * one parameter list per operation. The WithHttpInfo forms wrap their result in ApiResponse<T>,
 * with Object standing in for void results. Optional arguments default to null throughout, so
 * callers can leave out any filter or header value they do not need.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Inherits IApiAccessor, so code holding this interface can also use that base type's members.
    /// </summary>
    public interface IEnglishLanguageExamDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The string id identifies the single record to remove. The optional ifMatch defaults to
        /// null and is shared in name with the Put members.
        /// </summary>
        void DeleteEnglishLanguageExamDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteEnglishLanguageExamDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes no totalCount and no descriptor id filter, unlike the
        /// GetEnglishLanguageExamDescriptors listing. Its filters are limited to paging, the long?
        /// change-version bounds and snapshotIdentifier.
        /// </summary>
        List<DeletedResource> DeletesEnglishLanguageExamDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesEnglishLanguageExamDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// englishLanguageExamDescriptorId is an int? filter, distinct from the string id taken by
        /// the by-id members. Each of the seven parameters is nullable and defaults to null.
        /// </summary>
        List<TpdmEnglishLanguageExamDescriptor> GetEnglishLanguageExamDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? englishLanguageExamDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<TpdmEnglishLanguageExamDescriptor>> GetEnglishLanguageExamDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? englishLanguageExamDescriptorId = null, string snapshotIdentifier = null);
        TpdmEnglishLanguageExamDescriptor GetEnglishLanguageExamDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<TpdmEnglishLanguageExamDescriptor> GetEnglishLanguageExamDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostEnglishLanguageExamDescriptor(TpdmEnglishLanguageExamDescriptor englishLanguageExamDescriptor);

        ApiResponse<Object> PostEnglishLanguageExamDescriptorWithHttpInfo(TpdmEnglishLanguageExamDescriptor englishLanguageExamDescriptor);
        /// <summary>
        /// Takes three arguments, of which only ifMatch is optional. The descriptor body and the
        /// string id are passed separately.
        /// </summary>
        void PutEnglishLanguageExamDescriptor(string id, TpdmEnglishLanguageExamDescriptor englishLanguageExamDescriptor, string ifMatch = null);

        ApiResponse<Object> PutEnglishLanguageExamDescriptorWithHttpInfo(string id, TpdmEnglishLanguageExamDescriptor englishLanguageExamDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        System.Threading.Tasks.Task DeleteEnglishLanguageExamDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEnglishLanguageExamDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesEnglishLanguageExamDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesEnglishLanguageExamDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Wraps the same list result in Task&lt;List&lt;TpdmEnglishLanguageExamDescriptor&gt;&gt;,
        /// so the filters behave as in the synchronous form and only the return shape differs.
        /// </summary>
        System.Threading.Tasks.Task<List<TpdmEnglishLanguageExamDescriptor>> GetEnglishLanguageExamDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? englishLanguageExamDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TpdmEnglishLanguageExamDescriptor>>> GetEnglishLanguageExamDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? englishLanguageExamDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<TpdmEnglishLanguageExamDescriptor> GetEnglishLanguageExamDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<TpdmEnglishLanguageExamDescriptor>> GetEnglishLanguageExamDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEnglishLanguageExamDescriptorAsync(TpdmEnglishLanguageExamDescriptor englishLanguageExamDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostEnglishLanguageExamDescriptorAsyncWithHttpInfo(TpdmEnglishLanguageExamDescriptor englishLanguageExamDescriptor);
        /// <summary>
        /// Returns a non-generic Task, so any outcome beyond completion has to come from
        /// PutEnglishLanguageExamDescriptorAsyncWithHttpInfo, which yields
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PutEnglishLanguageExamDescriptorAsync(string id, TpdmEnglishLanguageExamDescriptor englishLanguageExamDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutEnglishLanguageExamDescriptorAsyncWithHttpInfo(string id, TpdmEnglishLanguageExamDescriptor englishLanguageExamDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
