/*
 * Declares the client contract for administrative funding control descriptors, exchanging
 * RalvoBexAdministrativeFundingControlDescriptor models singly or as lists. It covers delete by
 * id, a deletions listing, a filtered listing, fetch by id, create and update. Every operation is
 * offered as a bare call and as a WithHttpInfo call returning ApiResponse<T>, and both exist in
 * blocking and Task-based form. Every optional parameter defaults to null, so none of the filters
 * is required.
 */
using System;
using System.Collections.Generic;
using Polly;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Any implementation must provide all 24 members plus the members of IApiAccessor. Keeping the
    /// plain/WithHttpInfo and sync/async pairs aligned means changing all four signatures of an
    /// operation together.
    /// </summary>
    public interface IAdministrativeFundingControlDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes by string id, and the ifMatch string is optional. The void return gives the
        /// caller no response data.
        /// </summary>
        void DeleteAdministrativeFundingControlDescriptorById(string id, string ifMatch = null);
        
        /// <summary>
        /// Has the same parameters as the void delete, but the outcome comes back wrapped in
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        ApiResponse<Object> DeleteAdministrativeFundingControlDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        
        
        /// <summary>
        /// Has only four filters: offset and limit for paging, and minChangeVersion and
        /// maxChangeVersion bounding the change version. Leaving minChangeVersion null is different
        /// from setting it to 0, because int? keeps the two apart. It lacks the totalCount and id
        /// filter that the main list call has.
        /// </summary>
        List<RalvoBexAdministrativeFundingControlDescriptor> DeletesAdministrativeFundingControlDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        ApiResponse<List<RalvoBexAdministrativeFundingControlDescriptor>> DeletesAdministrativeFundingControlDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        
        /// <summary>
        /// Shares the four filters of the deletions listing and adds bool? totalCount and int?
        /// administrativeFundingControlDescriptorId. The id filter is numeric, while the id
        /// arguments of the by-id, delete and put calls are strings.
        /// </summary>
        List<RalvoBexAdministrativeFundingControlDescriptor> GetAdministrativeFundingControlDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null);
        
        /// <summary>
        /// Takes the same filters as the call above, but returns the list inside
        /// ApiResponse&lt;List&lt;...&gt;&gt; rather than bare.
        /// </summary>
        ApiResponse<List<RalvoBexAdministrativeFundingControlDescriptor>> GetAdministrativeFundingControlDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null);
        
        
        /// <summary>
        /// Fetches one model by its string id. The optional ifNoneMatch is only present on this
        /// read pair.
        /// </summary>
        RalvoBexAdministrativeFundingControlDescriptor GetAdministrativeFundingControlDescriptorsById(string id, string ifNoneMatch = null);
        
        ApiResponse<RalvoBexAdministrativeFundingControlDescriptor> GetAdministrativeFundingControlDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        
        
        /// <summary>
        /// Takes only the model, since no id argument exists for creation. The call yields void, so
        /// no created model comes back.
        /// </summary>
        void PostAdministrativeFundingControlDescriptor(RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor);
        
        ApiResponse<Object> PostAdministrativeFundingControlDescriptorWithHttpInfo(RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor);
        
        
        /// <summary>
        /// Update takes the string id and the model as separate arguments, followed by an optional
        /// ifMatch. Its WithHttpInfo twin returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void PutAdministrativeFundingControlDescriptor(string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null);
        
        ApiResponse<Object> PutAdministrativeFundingControlDescriptorWithHttpInfo(string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null);
        
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// These async counterparts mirror the synchronous region member for member. A void return
        /// becomes Task, and a result type T becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteAdministrativeFundingControlDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAdministrativeFundingControlDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        
        System.Threading.Tasks.Task<List<RalvoBexAdministrativeFundingControlDescriptor>> DeletesAdministrativeFundingControlDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAdministrativeFundingControlDescriptor>>> DeletesAdministrativeFundingControlDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        
        System.Threading.Tasks.Task<List<RalvoBexAdministrativeFundingControlDescriptor>> GetAdministrativeFundingControlDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null);

        /// <summary>
        /// Has the widest signature in the async region: six optional filters, all defaulting to
        /// null, returning the wrapped list inside a Task.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAdministrativeFundingControlDescriptor>>> GetAdministrativeFundingControlDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null);

        
        System.Threading.Tasks.Task<RalvoBexAdministrativeFundingControlDescriptor> GetAdministrativeFundingControlDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexAdministrativeFundingControlDescriptor>> GetAdministrativeFundingControlDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        
        System.Threading.Tasks.Task PostAdministrativeFundingControlDescriptorAsync(RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostAdministrativeFundingControlDescriptorAsyncWithHttpInfo(RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor);

        
        System.Threading.Tasks.Task PutAdministrativeFundingControlDescriptorAsync(string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutAdministrativeFundingControlDescriptorAsyncWithHttpInfo(string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
