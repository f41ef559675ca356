/*
 * Defines the client contract for RalvoBexLicenseTypeDescriptor records. It covers single-record
 * delete, fetch and update keyed by a string id, insertion of a new model, and two list queries
 * that accept offset, limit and minimum and maximum change versions. Synchronous members are
 * declared first and their Task-based counterparts follow in the same order, each paired with a
 * WithHttpInfo variant returning an ApiResponse wrapper. Implementations supply all behaviour; the
 * interface only pins down the shapes.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Also inherits IApiAccessor, so code typed against this interface can reach that interface's
    /// members too.
    /// </summary>
    public interface ILicenseTypeDescriptorsApi : IApiAccessor
    {
        void DeleteLicenseTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Where the plain delete is void, this variant still returns ApiResponse&lt;Object&gt;,
        /// giving callers a value to inspect for the same id and ifMatch.
        /// </summary>
        ApiResponse<Object> DeleteLicenseTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        List<RalvoBexLicenseTypeDescriptor> DeletesLicenseTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexLicenseTypeDescriptor>> DeletesLicenseTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// totalCount is a nullable bool, so three states can reach the implementation: true,
        /// false, or null when omitted.
        /// </summary>
        List<RalvoBexLicenseTypeDescriptor> GetLicenseTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? licenseTypeDescriptorId = null);
        ApiResponse<List<RalvoBexLicenseTypeDescriptor>> GetLicenseTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? licenseTypeDescriptorId = null);
        /// <summary>
        /// The by-id read takes ifNoneMatch where the delete and put take ifMatch. Both are
        /// optional strings defaulting to null.
        /// </summary>
        RalvoBexLicenseTypeDescriptor GetLicenseTypeDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexLicenseTypeDescriptor> GetLicenseTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostLicenseTypeDescriptor(RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);
        ApiResponse<Object> PostLicenseTypeDescriptorWithHttpInfo(RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);
        /// <summary>
        /// Put receives the id as a separate string argument alongside the whole model, with
        /// ifMatch last and optional.
        /// </summary>
        void PutLicenseTypeDescriptor(string id, RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutLicenseTypeDescriptorWithHttpInfo(string id, RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);
        
        Task DeleteLicenseTypeDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Names place Async before WithHttpInfo, so the async wrapped form is
        /// DeleteLicenseTypeDescriptorByIdAsyncWithHttpInfo rather than a name ending in
        /// WithHttpInfoAsync.
        /// </summary>
        Task<ApiResponse<Object>> DeleteLicenseTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexLicenseTypeDescriptor>> DeletesLicenseTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexLicenseTypeDescriptor>>> DeletesLicenseTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The async list mirrors GetLicenseTypeDescriptors with identical defaults and returns
        /// Task&lt;List&lt;RalvoBexLicenseTypeDescriptor&gt;&gt;.
        /// </summary>
        Task<List<RalvoBexLicenseTypeDescriptor>> GetLicenseTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? licenseTypeDescriptorId = null);
        Task<ApiResponse<List<RalvoBexLicenseTypeDescriptor>>> GetLicenseTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? licenseTypeDescriptorId = null);
        Task<RalvoBexLicenseTypeDescriptor> GetLicenseTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexLicenseTypeDescriptor>> GetLicenseTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostLicenseTypeDescriptorAsync(RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);
        Task<ApiResponse<Object>> PostLicenseTypeDescriptorAsyncWithHttpInfo(RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);
        Task PutLicenseTypeDescriptorAsync(string id, RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutLicenseTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);
    }
}
