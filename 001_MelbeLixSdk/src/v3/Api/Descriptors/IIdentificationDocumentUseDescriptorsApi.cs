/*
 * Declares the client contract for a third descriptor collection. It offers the same operations as
 * the other interfaces here: delete one, list deletions, list or fetch one, create and replace.
 * Each operation has a plain form and a WithHttpInfo form returning ApiResponse, in both
 * synchronous and Task-based asynchronous variants, for 24 members in all. Reads take nullable
 * paging and change-version filters, writes take the descriptor model, and single-record calls are
 * keyed by a string id.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementations must cover every member below and those inherited from IApiAccessor.
    /// </summary>
    public interface IIdentificationDocumentUseDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes a single record by its string id. The optional ifMatch defaults to null.
        /// </summary>
        void DeleteIdentificationDocumentUseDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteIdentificationDocumentUseDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns a list of the descriptor model. It takes offset, limit and a change-version
        /// range, and has no count flag.
        /// </summary>
        List<RalvoBexIdentificationDocumentUseDescriptor> DeletesIdentificationDocumentUseDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Gives the same call as the one above, with the list wrapped in ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexIdentificationDocumentUseDescriptor>> DeletesIdentificationDocumentUseDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Adds totalCount and an integer id filter to the four parameters that the deletions list
        /// takes.
        /// </summary>
        List<RalvoBexIdentificationDocumentUseDescriptor> GetIdentificationDocumentUseDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? identificationDocumentUseDescriptorId = null);

        ApiResponse<List<RalvoBexIdentificationDocumentUseDescriptor>> GetIdentificationDocumentUseDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? identificationDocumentUseDescriptorId = null);

        /// <summary>
        /// Keyed by a string id, with an optional ifNoneMatch instead of the ifMatch used by the
        /// write and delete calls.
        /// </summary>
        RalvoBexIdentificationDocumentUseDescriptor GetIdentificationDocumentUseDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexIdentificationDocumentUseDescriptor> GetIdentificationDocumentUseDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Create accepts only the model object and returns nothing in its plain form.
        /// </summary>
        void PostIdentificationDocumentUseDescriptor(RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor);

        ApiResponse<Object> PostIdentificationDocumentUseDescriptorWithHttpInfo(RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor);

        /// <summary>
        /// Replace takes the string id, the model and an optional ifMatch, in that order.
        /// </summary>
        void PutIdentificationDocumentUseDescriptor(string id, RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor, string ifMatch = null);

        ApiResponse<Object> PutIdentificationDocumentUseDescriptorWithHttpInfo(string id, RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Asynchronous twins follow, one for each synchronous member, with identical parameter
        /// lists and defaults.
        /// </summary>
        Task DeleteIdentificationDocumentUseDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteIdentificationDocumentUseDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<RalvoBexIdentificationDocumentUseDescriptor>> DeletesIdentificationDocumentUseDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<RalvoBexIdentificationDocumentUseDescriptor>>> DeletesIdentificationDocumentUseDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Returns Task&lt;List&lt;...&gt;&gt;. Its filters are the same six nullable parameters as
        /// the synchronous list read.
        /// </summary>
        Task<List<RalvoBexIdentificationDocumentUseDescriptor>> GetIdentificationDocumentUseDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? identificationDocumentUseDescriptorId = null);

        Task<ApiResponse<List<RalvoBexIdentificationDocumentUseDescriptor>>> GetIdentificationDocumentUseDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? identificationDocumentUseDescriptorId = null);

        Task<RalvoBexIdentificationDocumentUseDescriptor> GetIdentificationDocumentUseDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexIdentificationDocumentUseDescriptor>> GetIdentificationDocumentUseDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostIdentificationDocumentUseDescriptorAsync(RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor);

        Task<ApiResponse<Object>> PostIdentificationDocumentUseDescriptorAsyncWithHttpInfo(RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor);

        /// <summary>
        /// An asynchronous replace that returns a bare Task, while its WithHttpInfo twin below
        /// yields Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        Task PutIdentificationDocumentUseDescriptorAsync(string id, RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutIdentificationDocumentUseDescriptorAsyncWithHttpInfo(string id, RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
