/*
 * Declares the client contract for a descriptor resource whose model is
 * RalvoBexXLearningModalityModalityTypeDescriptor. Its six operations are delete by id, list
 * deleted items, list items, get by id, create and update. Every operation has four members:
 * synchronous, synchronous WithHttpInfo returning an ApiResponse, and the Task-returning
 * asynchronous version of each. Any implementation must supply all 24 members as well as those of
 * IApiAccessor.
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
    public interface IModalityTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a required string id and an optional ifMatch that defaults to null. Being void, it
        /// reports nothing back to the caller.
        /// </summary>
        void DeleteModalityTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; for the same delete, which gives the caller the
        /// response wrapper.
        /// </summary>
        ApiResponse<Object> DeleteModalityTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists deleted items by offset, limit and a change-version window. There is no totalCount
        /// and no id filter, and every argument defaults to null.
        /// </summary>
        List<RalvoBexXLearningModalityModalityTypeDescriptor> DeletesModalityTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexXLearningModalityModalityTypeDescriptor>> DeletesModalityTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Extends the deleted-list arguments with totalCount and an int? id filter. That filter
        /// type differs from the string id taken by the by-id members.
        /// </summary>
        List<RalvoBexXLearningModalityModalityTypeDescriptor> GetModalityTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? modalityTypeDescriptorId = null);
        ApiResponse<List<RalvoBexXLearningModalityModalityTypeDescriptor>> GetModalityTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? modalityTypeDescriptorId = null);
        /// <summary>
        /// Retrieves one item by string id, with an optional ifNoneMatch that defaults to null.
        /// </summary>
        RalvoBexXLearningModalityModalityTypeDescriptor GetModalityTypeDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexXLearningModalityModalityTypeDescriptor> GetModalityTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creation takes the model alone, with no id and no conditional argument.
        /// </summary>
        void PostModalityTypeDescriptor(RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor);
        ApiResponse<Object> PostModalityTypeDescriptorWithHttpInfo(RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor);
        /// <summary>
        /// Update takes the id separately from the model, and an optional ifMatch.
        /// </summary>
        void PutModalityTypeDescriptor(string id, RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutModalityTypeDescriptorWithHttpInfo(string id, RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous members repeat the synchronous ones in the same order: void becomes
        /// Task, T becomes Task&lt;T&gt;, and argument lists and defaults do not change.
        /// </summary>
        System.Threading.Tasks.Task DeleteModalityTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteModalityTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexXLearningModalityModalityTypeDescriptor>> DeletesModalityTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexXLearningModalityModalityTypeDescriptor>>> DeletesModalityTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexXLearningModalityModalityTypeDescriptor>> GetModalityTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? modalityTypeDescriptorId = null);
        /// <summary>
        /// The asynchronous item list with response details, returning
        /// Task&lt;ApiResponse&lt;List&lt;...&gt;&gt;&gt; with the same six optional arguments.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexXLearningModalityModalityTypeDescriptor>>> GetModalityTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? modalityTypeDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexXLearningModalityModalityTypeDescriptor> GetModalityTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexXLearningModalityModalityTypeDescriptor>> GetModalityTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostModalityTypeDescriptorAsync(RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostModalityTypeDescriptorAsyncWithHttpInfo(RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor);
        System.Threading.Tasks.Task PutModalityTypeDescriptorAsync(string id, RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Completes the asynchronous set. The update's id and model are required and ifMatch
        /// defaults to null, as in the synchronous form.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutModalityTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor, string ifMatch = null);
    }
}
