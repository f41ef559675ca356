/*
 * Declares the calls a client makes for progress level descriptor records: delete by id, the
 * Deletes listing, a filtered and paged listing, fetch by id, create and replace. Each call comes
 * in four forms. There is a blocking call, a blocking call returning an ApiResponse wrapper, and a
 * Task-returning version of each. Callers therefore choose between the plain model and the wrapped
 * result, and between waiting and awaiting. Optional arguments are nullable and default to null,
 * so leaving one out hands null to the implementing class, which decides what an absent value
 * means.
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
    /// Implementing classes must supply all twenty-four members below plus whatever IApiAccessor
    /// requires, so adding or changing a member here breaks every implementation until it is
    /// updated.
    /// </summary>
    public interface IProgressLevelDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller sees only whether the call came back or threw; the
        /// WithHttpInfo form below hands back the response wrapper instead.
        /// </summary>
        void DeleteProgressLevelDescriptorById (string id, string ifMatch = null);
        
        /// <summary>
        /// Takes the same arguments as the void form. The wrapper is typed with Object because no
        /// model type is bound to this result.
        /// </summary>
        ApiResponse<Object> DeleteProgressLevelDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        
        
        /// <summary>
        /// Takes only paging and change-version bounds, with no totalCount flag and no id filter,
        /// unlike GetProgressLevelDescriptors.
        /// </summary>
        List<RalvoBexProgressLevelDescriptor> DeletesProgressLevelDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        ApiResponse<List<RalvoBexProgressLevelDescriptor>> DeletesProgressLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        
        /// <summary>
        /// The id filter here is an int?, while the by-id methods take a string id, so a value from
        /// one cannot be passed to the other without conversion.
        /// </summary>
        List<RalvoBexProgressLevelDescriptor> GetProgressLevelDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? progressLevelDescriptorId = null);
        
        ApiResponse<List<RalvoBexProgressLevelDescriptor>> GetProgressLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? progressLevelDescriptorId = null);
        
        
        /// <summary>
        /// Takes ifNoneMatch, where the delete and replace methods take ifMatch; both are optional
        /// and default to null.
        /// </summary>
        RalvoBexProgressLevelDescriptor GetProgressLevelDescriptorsById (string id, string ifNoneMatch = null);
        
        ApiResponse<RalvoBexProgressLevelDescriptor> GetProgressLevelDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);

        
        /// <summary>
        /// Takes only the model, with no separate id or ifMatch argument, unlike
        /// PutProgressLevelDescriptor.
        /// </summary>
        void PostProgressLevelDescriptor (RalvoBexProgressLevelDescriptor progressLevelDescriptor);
        
        ApiResponse<Object> PostProgressLevelDescriptorWithHttpInfo (RalvoBexProgressLevelDescriptor progressLevelDescriptor);

        
        /// <summary>
        /// The id travels as its own argument, so nothing in this signature ties it to any
        /// identifier stored inside the model.
        /// </summary>
        void PutProgressLevelDescriptor (string id, RalvoBexProgressLevelDescriptor progressLevelDescriptor, string ifMatch = null);
        
        ApiResponse<Object> PutProgressLevelDescriptorWithHttpInfo (string id, RalvoBexProgressLevelDescriptor progressLevelDescriptor, string ifMatch = null);
        
        
        /// <summary>
        /// Task-returning members start here and mirror the blocking ones above one for one, with
        /// identical parameter lists and defaults; a signature change should be made to all four
        /// forms together.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgressLevelDescriptorByIdAsync (string id, string ifMatch = null);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgressLevelDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        
                
        System.Threading.Tasks.Task<List<RalvoBexProgressLevelDescriptor>> DeletesProgressLevelDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        /// <summary>
        /// The Task completes with the wrapper, so one await yields both the list and the response
        /// details.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgressLevelDescriptor>>> DeletesProgressLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        
        System.Threading.Tasks.Task<List<RalvoBexProgressLevelDescriptor>> GetProgressLevelDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? progressLevelDescriptorId = null);
        
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgressLevelDescriptor>>> GetProgressLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? progressLevelDescriptorId = null);
        
        
        System.Threading.Tasks.Task<RalvoBexProgressLevelDescriptor> GetProgressLevelDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgressLevelDescriptor>> GetProgressLevelDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);


        System.Threading.Tasks.Task PostProgressLevelDescriptorAsync (RalvoBexProgressLevelDescriptor progressLevelDescriptor);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProgressLevelDescriptorAsyncWithHttpInfo (RalvoBexProgressLevelDescriptor progressLevelDescriptor);

        
        System.Threading.Tasks.Task PutProgressLevelDescriptorAsync (string id, RalvoBexProgressLevelDescriptor progressLevelDescriptor, string ifMatch = null);
        
        /// <summary>
        /// Last of the async twins; it pairs with PutProgressLevelDescriptorWithHttpInfo and takes
        /// the same three arguments.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProgressLevelDescriptorAsyncWithHttpInfo (string id, RalvoBexProgressLevelDescriptor progressLevelDescriptor, string ifMatch = null);
    }
}
