/*
 * Lays out the client operations for RalvoBexSurveyCategoryDescriptor records: paged listing,
 * fetch by id, create, replace, delete by id, and a paged list of DeletedResource removals. Each
 * operation is declared four times, as synchronous or Task-returning and as plain or WithHttpInfo
 * with an ApiResponse result. Listing calls take nullable paging and change-version filters, and
 * single-record calls take a string id.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Any class implementing this must also implement IApiAccessor's members. Changing a signature
    /// here breaks every implementer, even when the new parameter has a default.
    /// </summary>
    public interface ISurveyCategoryDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletion takes the string id plus an optional ifMatch that defaults to null.
        /// </summary>
        void DeleteSurveyCategoryDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteSurveyCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All five parameters are optional, so a bare call with no arguments compiles and passes
        /// null for each.
        /// </summary>
        List<DeletedResource> DeletesSurveyCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesSurveyCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// surveyCategoryDescriptorId is an int? filter, distinct from the string id taken by the
        /// by-id methods.
        /// </summary>
        List<RalvoBexSurveyCategoryDescriptor> GetSurveyCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyCategoryDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexSurveyCategoryDescriptor>> GetSurveyCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one model. ifNoneMatch and snapshotIdentifier are optional and default to null.
        /// </summary>
        RalvoBexSurveyCategoryDescriptor GetSurveyCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexSurveyCategoryDescriptor> GetSurveyCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the model alone, with no id. The matching Put addresses a record by id instead.
        /// </summary>
        void PostSurveyCategoryDescriptor(RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor);

        ApiResponse<Object> PostSurveyCategoryDescriptorWithHttpInfo(RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor);
        /// <summary>
        /// Put takes the id first, then the model, then an optional ifMatch.
        /// </summary>
        void PutSurveyCategoryDescriptor(string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null);

        ApiResponse<Object> PutSurveyCategoryDescriptorWithHttpInfo(string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        System.Threading.Tasks.Task DeleteSurveyCategoryDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The Task-returning listing of removals keeps the synchronous parameter order, so
        /// positional calls carry over unchanged.
        /// </summary>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSurveyCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesSurveyCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexSurveyCategoryDescriptor>> GetSurveyCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyCategoryDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyCategoryDescriptor>>> GetSurveyCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveyCategoryDescriptor> GetSurveyCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyCategoryDescriptor>> GetSurveyCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveyCategoryDescriptorAsync(RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyCategoryDescriptorAsyncWithHttpInfo(RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor);
        System.Threading.Tasks.Task PutSurveyCategoryDescriptorAsync(string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// The WithHttpInfo async Put yields Task&lt;ApiResponse&lt;Object&gt;&gt;, so awaiting it
        /// returns the wrapper with no typed payload.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
