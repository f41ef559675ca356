/*
 * Declares the operations a client exposes for RalvoBexLicenseStatusDescriptor records. Single
 * records are removed and updated by a string id, new ones are created from a model instance, one
 * record can be read by id, and two list queries are bounded by offset, limit and a change-version
 * range. Every operation comes in four forms: a blocking call, a WithHttpInfo call whose result is
 * wrapped in ApiResponse, and Task-returning Async versions of both. The interface holds no state
 * and only fixes names, parameter lists and return types for implementers.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extending IApiAccessor means an implementation must satisfy that interface as well as the 24
    /// members below, so mocks and alternate clients need both.
    /// </summary>
    public interface ILicenseStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller who needs a result value uses the WithHttpInfo twin below,
        /// which returns ApiResponse&lt;Object&gt; for the same id and optional ifMatch.
        /// </summary>
        void DeleteLicenseStatusDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteLicenseStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Unlike the delete above, this takes no id and returns a list of descriptors rather than
        /// void. All four paging and change-version arguments are nullable and default to null, so
        /// a bare call supplies none of them.
        /// </summary>
        List<RalvoBexLicenseStatusDescriptor> DeletesLicenseStatusDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexLicenseStatusDescriptor>> DeletesLicenseStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Shares the Deletes paging parameters and adds totalCount and licenseStatusDescriptorId.
        /// The id filter here is an int?, while the by-id methods take a string id.
        /// </summary>
        List<RalvoBexLicenseStatusDescriptor> GetLicenseStatusDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? licenseStatusDescriptorId = null);
        ApiResponse<List<RalvoBexLicenseStatusDescriptor>> GetLicenseStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? licenseStatusDescriptorId = null);
        RalvoBexLicenseStatusDescriptor GetLicenseStatusDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexLicenseStatusDescriptor> GetLicenseStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes only the model, with no id or ifMatch, whereas Put below pairs a string id
        /// with the model and an optional ifMatch.
        /// </summary>
        void PostLicenseStatusDescriptor(RalvoBexLicenseStatusDescriptor licenseStatusDescriptor);
        ApiResponse<Object> PostLicenseStatusDescriptorWithHttpInfo(RalvoBexLicenseStatusDescriptor licenseStatusDescriptor);
        void PutLicenseStatusDescriptor(string id, RalvoBexLicenseStatusDescriptor licenseStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutLicenseStatusDescriptorWithHttpInfo(string id, RalvoBexLicenseStatusDescriptor licenseStatusDescriptor, string ifMatch = null);
        
        /// <summary>
        /// The Async members mirror the synchronous ones argument for argument: void operations
        /// become Task and the rest become Task&lt;T&gt; of the same result type.
        /// </summary>
        Task DeleteLicenseStatusDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteLicenseStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexLicenseStatusDescriptor>> DeletesLicenseStatusDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexLicenseStatusDescriptor>>> DeletesLicenseStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexLicenseStatusDescriptor>> GetLicenseStatusDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? licenseStatusDescriptorId = null);
        Task<ApiResponse<List<RalvoBexLicenseStatusDescriptor>>> GetLicenseStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? licenseStatusDescriptorId = null);
        Task<RalvoBexLicenseStatusDescriptor> GetLicenseStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexLicenseStatusDescriptor>> GetLicenseStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostLicenseStatusDescriptorAsync(RalvoBexLicenseStatusDescriptor licenseStatusDescriptor);
        Task<ApiResponse<Object>> PostLicenseStatusDescriptorAsyncWithHttpInfo(RalvoBexLicenseStatusDescriptor licenseStatusDescriptor);
        Task PutLicenseStatusDescriptorAsync(string id, RalvoBexLicenseStatusDescriptor licenseStatusDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutLicenseStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexLicenseStatusDescriptor licenseStatusDescriptor, string ifMatch = null);
    }
}
