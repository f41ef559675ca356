/*
 * Declares the client calls for provider status descriptor records: delete by id, the Deletes
 * listing, a paged and filtered listing, fetch by id, create and replace. Each call is offered
 * four ways, as a blocking method, a blocking method returning an ApiResponse wrapper, and
 * Task-returning versions of both. The caller can therefore take the bare model or the wrapper,
 * and can wait or await. Optional arguments are nullable and default to null, so anything left out
 * arrives at the implementing class as null.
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
    /// All twenty-four members below, plus those inherited from IApiAccessor, must be implemented;
    /// a change to any signature has to be carried into each implementation.
    /// </summary>
    public interface IProviderStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Nothing is returned, so callers learn of failure only through an exception.
        /// </summary>
        void DeleteProviderStatusDescriptorById (string id, string ifMatch = null);
        
        /// <summary>
        /// Same arguments as the void delete; the result is ApiResponse&lt;Object&gt; because no
        /// model type is attached to it.
        /// </summary>
        ApiResponse<Object> DeleteProviderStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        
        
        /// <summary>
        /// Paging and change-version bounds only, without the totalCount flag or the
        /// providerStatusDescriptorId filter that GetProviderStatusDescriptors takes.
        /// </summary>
        List<RalvoBexProviderStatusDescriptor> DeletesProviderStatusDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        ApiResponse<List<RalvoBexProviderStatusDescriptor>> DeletesProviderStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        
        /// <summary>
        /// The trailing providerStatusDescriptorId filter is an int?, unlike the string id of the
        /// by-id methods, so values cannot be swapped between them without conversion.
        /// </summary>
        List<RalvoBexProviderStatusDescriptor> GetProviderStatusDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerStatusDescriptorId = null);
        
        ApiResponse<List<RalvoBexProviderStatusDescriptor>> GetProviderStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerStatusDescriptorId = null);
        
        
        RalvoBexProviderStatusDescriptor GetProviderStatusDescriptorsById (string id, string ifNoneMatch = null);
        
        ApiResponse<RalvoBexProviderStatusDescriptor> GetProviderStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);

        
        /// <summary>
        /// Create takes just the model, with neither an id nor an ifMatch argument.
        /// </summary>
        void PostProviderStatusDescriptor (RalvoBexProviderStatusDescriptor providerStatusDescriptor);
        
        ApiResponse<Object> PostProviderStatusDescriptorWithHttpInfo (RalvoBexProviderStatusDescriptor providerStatusDescriptor);

        
        /// <summary>
        /// The id is passed apart from the model, and ifMatch is optional as it is on the delete
        /// method.
        /// </summary>
        void PutProviderStatusDescriptor (string id, RalvoBexProviderStatusDescriptor providerStatusDescriptor, string ifMatch = null);
        
        ApiResponse<Object> PutProviderStatusDescriptorWithHttpInfo (string id, RalvoBexProviderStatusDescriptor providerStatusDescriptor, string ifMatch = null);
        
        
        /// <summary>
        /// From here the async members repeat the blocking ones in order, with the same parameters
        /// and defaults, returning Task or Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteProviderStatusDescriptorByIdAsync (string id, string ifMatch = null);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProviderStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        
                
        System.Threading.Tasks.Task<List<RalvoBexProviderStatusDescriptor>> DeletesProviderStatusDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProviderStatusDescriptor>>> DeletesProviderStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        
        System.Threading.Tasks.Task<List<RalvoBexProviderStatusDescriptor>> GetProviderStatusDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerStatusDescriptorId = null);
        
        /// <summary>
        /// Resolves to the wrapped list, so one await gives the records together with the response
        /// details.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProviderStatusDescriptor>>> GetProviderStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerStatusDescriptorId = null);
        
        
        System.Threading.Tasks.Task<RalvoBexProviderStatusDescriptor> GetProviderStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProviderStatusDescriptor>> GetProviderStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);


        System.Threading.Tasks.Task PostProviderStatusDescriptorAsync (RalvoBexProviderStatusDescriptor providerStatusDescriptor);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProviderStatusDescriptorAsyncWithHttpInfo (RalvoBexProviderStatusDescriptor providerStatusDescriptor);

        
        System.Threading.Tasks.Task PutProviderStatusDescriptorAsync (string id, RalvoBexProviderStatusDescriptor providerStatusDescriptor, string ifMatch = null);
        
        /// <summary>
        /// Last async twin; its three arguments must stay in step with
        /// PutProviderStatusDescriptorWithHttpInfo and the other Put forms.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProviderStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexProviderStatusDescriptor providerStatusDescriptor, string ifMatch = null);
    }
}
