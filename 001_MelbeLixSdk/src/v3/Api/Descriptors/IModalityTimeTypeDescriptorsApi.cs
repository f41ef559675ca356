/*
 * Declares the client contract for a descriptor resource modelled by
 * RalvoBexXLearningModalityModalityTimeTypeDescriptor. The resource supports delete by id, a list
 * of deleted items, a list of items, get by id, create and update. Each operation is offered
 * synchronously and asynchronously, and each of those comes in a plain form and a WithHttpInfo
 * form returning ApiResponse, giving 24 members in total. The interface also inherits
 * IApiAccessor, so implementations carry its members as well.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IModalityTimeTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by string id. The optional ifMatch defaults to null, and because the method is
        /// void the caller gets back no data.
        /// </summary>
        void DeleteModalityTimeTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; for the same delete, which lets the caller inspect the
        /// reply.
        /// </summary>
        ApiResponse<Object> DeleteModalityTimeTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists deleted descriptors of the RalvoBexXLearningModalityModalityTimeTypeDescriptor
        /// model, paged by offset and limit and bounded by change version. It has no totalCount or
        /// id filter.
        /// </summary>
        List<RalvoBexXLearningModalityModalityTimeTypeDescriptor> DeletesModalityTimeTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Takes the same four optional arguments as the list above it, but returns the list inside
        /// an ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexXLearningModalityModalityTimeTypeDescriptor>> DeletesModalityTimeTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Shares offset, limit and the change-version bounds with the deleted list, then adds
        /// totalCount and an int? id filter. Leaving every argument null is allowed by the
        /// signature.
        /// </summary>
        List<RalvoBexXLearningModalityModalityTimeTypeDescriptor> GetModalityTimeTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? modalityTimeTypeDescriptorId = null);
        ApiResponse<List<RalvoBexXLearningModalityModalityTimeTypeDescriptor>> GetModalityTimeTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? modalityTimeTypeDescriptorId = null);
        /// <summary>
        /// Looks up one item by string id. It accepts ifNoneMatch, which no other member here
        /// takes.
        /// </summary>
        RalvoBexXLearningModalityModalityTimeTypeDescriptor GetModalityTimeTypeDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexXLearningModalityModalityTimeTypeDescriptor> GetModalityTimeTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creation accepts only the model, with no id and no conditional argument.
        /// </summary>
        void PostModalityTimeTypeDescriptor(RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; for the same create instead of void.
        /// </summary>
        ApiResponse<Object> PostModalityTimeTypeDescriptorWithHttpInfo(RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor);
        /// <summary>
        /// Update receives the id and the model as separate arguments, plus an optional ifMatch
        /// that defaults to null.
        /// </summary>
        void PutModalityTimeTypeDescriptor(string id, RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutModalityTimeTypeDescriptorWithHttpInfo(string id, RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous members repeat the synchronous set in the same order, so each Async
        /// name pairs with the member twelve declarations earlier and uses the same arguments and
        /// defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteModalityTimeTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteModalityTimeTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a Task of the deleted-items list and keeps the four optional paging and
        /// change-version arguments unchanged.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexXLearningModalityModalityTimeTypeDescriptor>> DeletesModalityTimeTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexXLearningModalityModalityTimeTypeDescriptor>>> DeletesModalityTimeTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The Task form of the item list; totalCount and the int? filter stay optional, as in the
        /// synchronous call.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexXLearningModalityModalityTimeTypeDescriptor>> GetModalityTimeTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? modalityTimeTypeDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexXLearningModalityModalityTimeTypeDescriptor>>> GetModalityTimeTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? modalityTimeTypeDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexXLearningModalityModalityTimeTypeDescriptor> GetModalityTimeTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexXLearningModalityModalityTimeTypeDescriptor>> GetModalityTimeTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostModalityTimeTypeDescriptorAsync(RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostModalityTimeTypeDescriptorAsyncWithHttpInfo(RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor);
        System.Threading.Tasks.Task PutModalityTimeTypeDescriptorAsync(string id, RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// This last member wraps the update response in a Task of ApiResponse&lt;Object&gt;; id
        /// and model are required and ifMatch is optional.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutModalityTimeTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor, string ifMatch = null);
    }
}
