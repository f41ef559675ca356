/*
 * Declares the client calls for provider profitability descriptor records: delete by id, the
 * Deletes listing, a paged and filtered listing, lookup by id, create and replace. Each call has
 * four forms. A plain blocking method returns the model or nothing, a WithHttpInfo method returns
 * an ApiResponse wrapper, and both also come as Task-returning async methods. All optional
 * parameters are nullable and default to null, so a caller names only the filters it needs and the
 * rest reach the implementation as null. How null values, paging or change-version bounds are
 * applied is left to the implementing class.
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
    /// Implementations must supply all twenty-four members here in addition to whatever
    /// IApiAccessor demands; altering any signature requires every implementing class to follow.
    /// </summary>
    public interface IProviderProfitabilityDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Delete by string id; ifMatch may be omitted, and the void return means failure can
        /// surface only as an exception.
        /// </summary>
        void DeleteProviderProfitabilityDescriptorById (string id, string ifMatch = null);
        
        /// <summary>
        /// Wrapper version of the delete above; the ApiResponse is typed with Object because no
        /// descriptor model is bound to this result.
        /// </summary>
        ApiResponse<Object> DeleteProviderProfitabilityDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        
        
        /// <summary>
        /// Accepts only offset, limit and the two change-version bounds; it has no totalCount flag
        /// or providerProfitabilityDescriptorId filter, unlike GetProviderProfitabilityDescriptors.
        /// </summary>
        List<RalvoBexProviderProfitabilityDescriptor> DeletesProviderProfitabilityDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        ApiResponse<List<RalvoBexProviderProfitabilityDescriptor>> DeletesProviderProfitabilityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        
        /// <summary>
        /// Every argument is optional, so calling it with none passes null for offset, limit, both
        /// change-version bounds, totalCount and the id filter.
        /// </summary>
        List<RalvoBexProviderProfitabilityDescriptor> GetProviderProfitabilityDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerProfitabilityDescriptorId = null);
        
        ApiResponse<List<RalvoBexProviderProfitabilityDescriptor>> GetProviderProfitabilityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerProfitabilityDescriptorId = null);
        
        
        /// <summary>
        /// String id here versus an int? id filter on the listing, so one form of identifier cannot
        /// be handed to the other method directly.
        /// </summary>
        RalvoBexProviderProfitabilityDescriptor GetProviderProfitabilityDescriptorsById (string id, string ifNoneMatch = null);
        
        ApiResponse<RalvoBexProviderProfitabilityDescriptor> GetProviderProfitabilityDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);

        
        /// <summary>
        /// Create takes the model and nothing else: no separate id and no ifMatch.
        /// </summary>
        void PostProviderProfitabilityDescriptor (RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor);
        
        ApiResponse<Object> PostProviderProfitabilityDescriptorWithHttpInfo (RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor);

        
        /// <summary>
        /// Replace takes the id apart from the model plus an optional ifMatch; the signature does
        /// not check that the two identify the same record.
        /// </summary>
        void PutProviderProfitabilityDescriptor (string id, RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor, string ifMatch = null);
        
        ApiResponse<Object> PutProviderProfitabilityDescriptorWithHttpInfo (string id, RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor, string ifMatch = null);
        
        
        /// <summary>
        /// Task-returning members from here on mirror the blocking ones above, in the same order
        /// and with identical parameters and defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteProviderProfitabilityDescriptorByIdAsync (string id, string ifMatch = null);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProviderProfitabilityDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        
                
        System.Threading.Tasks.Task<List<RalvoBexProviderProfitabilityDescriptor>> DeletesProviderProfitabilityDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProviderProfitabilityDescriptor>>> DeletesProviderProfitabilityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        
        System.Threading.Tasks.Task<List<RalvoBexProviderProfitabilityDescriptor>> GetProviderProfitabilityDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerProfitabilityDescriptorId = null);
        
        /// <summary>
        /// Resolves to the wrapped list, giving the records and the response details from a single
        /// await.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProviderProfitabilityDescriptor>>> GetProviderProfitabilityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerProfitabilityDescriptorId = null);
        
        
        System.Threading.Tasks.Task<RalvoBexProviderProfitabilityDescriptor> GetProviderProfitabilityDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProviderProfitabilityDescriptor>> GetProviderProfitabilityDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);


        System.Threading.Tasks.Task PostProviderProfitabilityDescriptorAsync (RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProviderProfitabilityDescriptorAsyncWithHttpInfo (RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor);

        
        System.Threading.Tasks.Task PutProviderProfitabilityDescriptorAsync (string id, RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor, string ifMatch = null);
        
        /// <summary>
        /// Final async twin, matching PutProviderProfitabilityDescriptorWithHttpInfo argument for
        /// argument.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProviderProfitabilityDescriptorAsyncWithHttpInfo (string id, RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor, string ifMatch = null);
    }
}
