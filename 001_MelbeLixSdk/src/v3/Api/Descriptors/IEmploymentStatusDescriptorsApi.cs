/*
 * Declares what a client object must provide to work with employment status descriptor records:
 * remove one by id, list removed ones, list or fetch records, create one and replace one. Each
 * operation comes in four forms: a plain call, a WithHttpInfo call that returns an ApiResponse
 * wrapper, and a Task-returning version of each. That gives twelve synchronous and twelve
 * asynchronous members with matching parameter lists.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// An implementer must satisfy IApiAccessor as well as the twenty-four members below, so one
    /// object serves both contracts.
    /// </summary>
    public interface IEmploymentStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id here is a string, while the listing filter below takes an int?, so the two
        /// identifiers cannot be swapped by type. Leaving out ifMatch passes null.
        /// </summary>
        void DeleteEmploymentStatusDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteEmploymentStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Unlike the single removal above, this returns a list of descriptor objects. All four
        /// filters are nullable and default to null, so a call with no arguments passes null for
        /// each.
        /// </summary>
        List<RalvoBexEmploymentStatusDescriptor> DeletesEmploymentStatusDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexEmploymentStatusDescriptor>> DeletesEmploymentStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Takes the same four filters as the removal listing plus a bool? totalCount and an int?
        /// descriptor id, each null unless given.
        /// </summary>
        List<RalvoBexEmploymentStatusDescriptor> GetEmploymentStatusDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null);
        ApiResponse<List<RalvoBexEmploymentStatusDescriptor>> GetEmploymentStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null);
        /// <summary>
        /// Returns one descriptor rather than a list. ifNoneMatch is an optional plain string.
        /// </summary>
        RalvoBexEmploymentStatusDescriptor GetEmploymentStatusDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexEmploymentStatusDescriptor> GetEmploymentStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Create and replace return nothing in their plain form. Their WithHttpInfo twins return
        /// ApiResponse&lt;Object&gt;, so any result a caller needs must be read from that wrapper.
        /// </summary>
        void PostEmploymentStatusDescriptor (RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);
        ApiResponse<Object> PostEmploymentStatusDescriptorWithHttpInfo (RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);
        void PutEmploymentStatusDescriptor (string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutEmploymentStatusDescriptorWithHttpInfo (string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// From here each Async member mirrors the synchronous member of the same base name
        /// parameter for parameter, with void becoming Task and T becoming Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteEmploymentStatusDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEmploymentStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexEmploymentStatusDescriptor>> DeletesEmploymentStatusDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEmploymentStatusDescriptor>>> DeletesEmploymentStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexEmploymentStatusDescriptor>> GetEmploymentStatusDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEmploymentStatusDescriptor>>> GetEmploymentStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexEmploymentStatusDescriptor> GetEmploymentStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEmploymentStatusDescriptor>> GetEmploymentStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostEmploymentStatusDescriptorAsync (RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEmploymentStatusDescriptorAsyncWithHttpInfo (RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);
        System.Threading.Tasks.Task PutEmploymentStatusDescriptorAsync (string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEmploymentStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);
    }
}
