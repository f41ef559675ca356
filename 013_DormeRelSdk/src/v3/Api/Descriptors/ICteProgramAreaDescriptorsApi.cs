/*
 * Lists the calls for CTE program area descriptors: remove one by id, page through deletions,
 * query records, read one by id, create, and replace. Reads and queries return the model or a list
 * of it. Deletion queries return DeletedResource entries instead. Create, replace and remove
 * return no body unless the WithHttpInfo form is used. Every optional parameter defaults to null.
 * Implementations keep no shared state declared here.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Contract for the CTE program area code list. Unlike the other descriptor contracts, it works
    /// with WiCteProgramAreaDescriptor rather than a RalvoBex-prefixed model. Each operation comes
    /// sync and async, plain and WithHttpInfo.
    /// </summary>
    public interface ICteProgramAreaDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        
        /// <summary>
        /// The target is named by a string id, and ifMatch is optional.
        /// </summary>
        void DeleteCteProgramAreaDescriptorById(string id, string ifMatch = null);
        
        /// <summary>
        /// The wrapper is typed as ApiResponse&lt;Object&gt; because the operation itself yields
        /// nothing.
        /// </summary>
        ApiResponse<Object> DeleteCteProgramAreaDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        
        /// <summary>
        /// The deletions query accepts offset and limit as int?, change-version bounds as long?,
        /// and a snapshotIdentifier string; it has no totalCount flag, unlike
        /// GetCteProgramAreaDescriptors.
        /// </summary>
        List<DeletedResource> DeletesCteProgramAreaDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        
        ApiResponse<List<DeletedResource>> DeletesCteProgramAreaDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// The filter argument cteProgramAreaDescriptorId is an int?, unlike the string id used by
        /// the by-id members, so the two are separate inputs.
        /// </summary>
        List<WiCteProgramAreaDescriptor> GetCteProgramAreaDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cteProgramAreaDescriptorId = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// This has the same seven parameters as the plain query, in the same order, with the list
        /// wrapped in ApiResponse.
        /// </summary>
        ApiResponse<List<WiCteProgramAreaDescriptor>> GetCteProgramAreaDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cteProgramAreaDescriptorId = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// The by-id read takes ifNoneMatch and snapshotIdentifier as optional trailing strings.
        /// </summary>
        WiCteProgramAreaDescriptor GetCteProgramAreaDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        ApiResponse<WiCteProgramAreaDescriptor> GetCteProgramAreaDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Creation supplies only the model; no id is passed separately.
        /// </summary>
        void PostCteProgramAreaDescriptor(WiCteProgramAreaDescriptor cteProgramAreaDescriptor);

        ApiResponse<Object> PostCteProgramAreaDescriptorWithHttpInfo(WiCteProgramAreaDescriptor cteProgramAreaDescriptor);

        /// <summary>
        /// Replacing takes the id and the model, in that order, followed by an optional ifMatch.
        /// </summary>
        void PutCteProgramAreaDescriptor(string id, WiCteProgramAreaDescriptor cteProgramAreaDescriptor, string ifMatch = null);
        
        /// <summary>
        /// This returns ApiResponse&lt;Object&gt;, matching the other calls that return no body.
        /// </summary>
        ApiResponse<Object> PutCteProgramAreaDescriptorWithHttpInfo(string id, WiCteProgramAreaDescriptor cteProgramAreaDescriptor, string ifMatch = null);
        
        #endregion Synchronous Operations
        #region Asynchronous Operations
        
        /// <summary>
        /// The async form of the delete; its Task completes with no value.
        /// </summary>
        System.Threading.Tasks.Task DeleteCteProgramAreaDescriptorByIdAsync(string id, string ifMatch = null);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCteProgramAreaDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        /// <summary>
        /// This returns Task&lt;List&lt;DeletedResource&gt;&gt; and takes the same parameter list
        /// as the synchronous deletions query.
        /// </summary>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesCteProgramAreaDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesCteProgramAreaDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// This mirrors GetCteProgramAreaDescriptors, including the int? cteProgramAreaDescriptorId
        /// filter.
        /// </summary>
        System.Threading.Tasks.Task<List<WiCteProgramAreaDescriptor>> GetCteProgramAreaDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cteProgramAreaDescriptorId = null, string snapshotIdentifier = null);
        
        System.Threading.Tasks.Task<ApiResponse<List<WiCteProgramAreaDescriptor>>> GetCteProgramAreaDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cteProgramAreaDescriptorId = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// This is the async read of a single record, with the same optional ifNoneMatch and
        /// snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<WiCteProgramAreaDescriptor> GetCteProgramAreaDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        System.Threading.Tasks.Task<ApiResponse<WiCteProgramAreaDescriptor>> GetCteProgramAreaDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creation without waiting on the calling thread; the result is a plain Task.
        /// </summary>
        System.Threading.Tasks.Task PostCteProgramAreaDescriptorAsync(WiCteProgramAreaDescriptor cteProgramAreaDescriptor);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCteProgramAreaDescriptorAsyncWithHttpInfo(WiCteProgramAreaDescriptor cteProgramAreaDescriptor);
        
        /// <summary>
        /// This keeps the id, model and ifMatch order of its synchronous twin.
        /// </summary>
        System.Threading.Tasks.Task PutCteProgramAreaDescriptorAsync(string id, WiCteProgramAreaDescriptor cteProgramAreaDescriptor, string ifMatch = null);
        
        /// <summary>
        /// As elsewhere, Async comes before WithHttpInfo in the member name.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCteProgramAreaDescriptorAsyncWithHttpInfo(string id, WiCteProgramAreaDescriptor cteProgramAreaDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
