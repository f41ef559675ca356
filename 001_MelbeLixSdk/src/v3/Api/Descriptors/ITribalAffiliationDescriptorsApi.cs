/*
 * Lists the client calls available for the RalvoBexTribalAffiliationDescriptor resource: delete by
 * id, deletions feed, filtered list, read by id, create and update. Each call appears in
 * synchronous, synchronous-with-ApiResponse, Task and Task-with-ApiResponse forms that take
 * identical parameters. The interface only fixes signatures; it keeps no state and requires no
 * order of calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Because it inherits IApiAccessor, implementers must provide that interface's members too,
    /// and callers may treat an instance as an IApiAccessor.
    /// </summary>
    public interface ITribalAffiliationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// A delete names the resource by string id. The optional ifMatch is null unless supplied.
        /// </summary>
        void DeleteTribalAffiliationDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteTribalAffiliationDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteTribalAffiliationDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteTribalAffiliationDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes four nullable integers for paging and a change-version window, and yields a list
        /// of RalvoBexTribalAffiliationDescriptor. It has no count flag or id filter.
        /// </summary>
        List<RalvoBexTribalAffiliationDescriptor> DeletesTribalAffiliationDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexTribalAffiliationDescriptor>> DeletesTribalAffiliationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexTribalAffiliationDescriptor>> DeletesTribalAffiliationDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTribalAffiliationDescriptor>>> DeletesTribalAffiliationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// All filters default to null. Passing minChangeVersion: 100 and maxChangeVersion: 200,
        /// for example, sets only that window and leaves paging, totalCount and
        /// tribalAffiliationDescriptorId unset.
        /// </summary>
        List<RalvoBexTribalAffiliationDescriptor> GetTribalAffiliationDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? tribalAffiliationDescriptorId = null);
        ApiResponse<List<RalvoBexTribalAffiliationDescriptor>> GetTribalAffiliationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? tribalAffiliationDescriptorId = null);
        System.Threading.Tasks.Task<List<RalvoBexTribalAffiliationDescriptor>> GetTribalAffiliationDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? tribalAffiliationDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTribalAffiliationDescriptor>>> GetTribalAffiliationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? tribalAffiliationDescriptorId = null);
        /// <summary>
        /// The id is a string, while tribalAffiliationDescriptorId in the list call is an int?.
        /// ifNoneMatch is the optional second argument.
        /// </summary>
        RalvoBexTribalAffiliationDescriptor GetTribalAffiliationDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexTribalAffiliationDescriptor> GetTribalAffiliationDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<RalvoBexTribalAffiliationDescriptor> GetTribalAffiliationDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTribalAffiliationDescriptor>> GetTribalAffiliationDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes only the model and returns nothing typed; the WithHttpInfo form exposes the
        /// response as ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostTribalAffiliationDescriptor (RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor);
        ApiResponse<Object> PostTribalAffiliationDescriptorWithHttpInfo (RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor);
        System.Threading.Tasks.Task PostTribalAffiliationDescriptorAsync (RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostTribalAffiliationDescriptorAsyncWithHttpInfo (RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor);
        /// <summary>
        /// Update requires the string id before the model, then an optional ifMatch. It returns the
        /// same shapes as create.
        /// </summary>
        void PutTribalAffiliationDescriptor (string id, RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor, string ifMatch = null);
        ApiResponse<Object> PutTribalAffiliationDescriptorWithHttpInfo (string id, RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutTribalAffiliationDescriptorAsync (string id, RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutTribalAffiliationDescriptorAsyncWithHttpInfo (string id, RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor, string ifMatch = null);
    }
}
