/*
 * Declares the client calls for provider category descriptor records: delete by id, the Deletes
 * listing, a paged and filtered listing, fetch by id, create and replace. Every call exists four
 * times, as a blocking method, a blocking method returning an ApiResponse wrapper, and a
 * Task-returning version of each. This lets a caller pick the bare model or the wrapped response,
 * synchronously or with await. Optional parameters are nullable with null defaults, so omitted
 * values reach the implementing class as null. The member shapes match the other descriptor
 * interfaces, which differ only in model type and filter name.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using Newtonsoft.Json;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Any class implementing this must provide all twenty-four members shown here as well as those
    /// of IApiAccessor; changing a signature forces every implementation to change with it.
    /// </summary>
    public interface IProviderCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Void result: success is signalled only by the call returning normally rather than
        /// throwing.
        /// </summary>
        void DeleteProviderCategoryDescriptorById (string id, string ifMatch = null);
        
        /// <summary>
        /// Same inputs as DeleteProviderCategoryDescriptorById, but returns an
        /// ApiResponse&lt;Object&gt;, since no model type is attached to the delete result.
        /// </summary>
        ApiResponse<Object> DeleteProviderCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        
        
        /// <summary>
        /// Paging and change-version arguments only; there is no totalCount or
        /// providerCategoryDescriptorId parameter here, unlike the Get listing below.
        /// </summary>
        List<RalvoBexProviderCategoryDescriptor> DeletesProviderCategoryDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        ApiResponse<List<RalvoBexProviderCategoryDescriptor>> DeletesProviderCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        
        /// <summary>
        /// Six optional filters, all nullable; a call with no arguments passes null for every one
        /// of them.
        /// </summary>
        List<RalvoBexProviderCategoryDescriptor> GetProviderCategoryDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerCategoryDescriptorId = null);
        
        ApiResponse<List<RalvoBexProviderCategoryDescriptor>> GetProviderCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerCategoryDescriptorId = null);
        
        
        /// <summary>
        /// The id is a string, whereas the listing filter providerCategoryDescriptorId is an int?,
        /// so the two are not interchangeable without conversion.
        /// </summary>
        RalvoBexProviderCategoryDescriptor GetProviderCategoryDescriptorsById (string id, string ifNoneMatch = null);
        
        ApiResponse<RalvoBexProviderCategoryDescriptor> GetProviderCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);

        
        /// <summary>
        /// Create takes the model alone, with no id or ifMatch argument.
        /// </summary>
        void PostProviderCategoryDescriptor (RalvoBexProviderCategoryDescriptor providerCategoryDescriptor);
        
        ApiResponse<Object> PostProviderCategoryDescriptorWithHttpInfo (RalvoBexProviderCategoryDescriptor providerCategoryDescriptor);

        
        /// <summary>
        /// Replace needs the id and the model as separate arguments, with ifMatch optional,
        /// matching the delete method's optional ifMatch.
        /// </summary>
        void PutProviderCategoryDescriptor (string id, RalvoBexProviderCategoryDescriptor providerCategoryDescriptor, string ifMatch = null);
        
        ApiResponse<Object> PutProviderCategoryDescriptorWithHttpInfo (string id, RalvoBexProviderCategoryDescriptor providerCategoryDescriptor, string ifMatch = null);
        
        
        /// <summary>
        /// The async half starts here and repeats the blocking members in the same order with the
        /// same parameters and defaults, returning Task or Task&lt;T&gt; in place of void or T.
        /// </summary>
        System.Threading.Tasks.Task DeleteProviderCategoryDescriptorByIdAsync (string id, string ifMatch = null);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProviderCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        
                
        System.Threading.Tasks.Task<List<RalvoBexProviderCategoryDescriptor>> DeletesProviderCategoryDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProviderCategoryDescriptor>>> DeletesProviderCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        
        System.Threading.Tasks.Task<List<RalvoBexProviderCategoryDescriptor>> GetProviderCategoryDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerCategoryDescriptorId = null);
        
        /// <summary>
        /// Awaiting this gives the wrapped list, so one await yields both the records and the
        /// response details.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProviderCategoryDescriptor>>> GetProviderCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerCategoryDescriptorId = null);
        
        
        System.Threading.Tasks.Task<RalvoBexProviderCategoryDescriptor> GetProviderCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProviderCategoryDescriptor>> GetProviderCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);


        System.Threading.Tasks.Task PostProviderCategoryDescriptorAsync (RalvoBexProviderCategoryDescriptor providerCategoryDescriptor);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProviderCategoryDescriptorAsyncWithHttpInfo (RalvoBexProviderCategoryDescriptor providerCategoryDescriptor);

        
        System.Threading.Tasks.Task PutProviderCategoryDescriptorAsync (string id, RalvoBexProviderCategoryDescriptor providerCategoryDescriptor, string ifMatch = null);
        
        /// <summary>
        /// Async counterpart of PutProviderCategoryDescriptorWithHttpInfo; keep its parameter list
        /// in step with that method and with both PutProviderCategoryDescriptor forms.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProviderCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexProviderCategoryDescriptor providerCategoryDescriptor, string ifMatch = null);
    }
}
