/*
 * Declares the calls for CTE program service descriptors, built on the
 * RalvoBexCteProgramServiceDescriptor model. The method names spell the prefix as CTE in capitals,
 * while the interface, model and parameter names use Cte, so lookups by member name must use the
 * capitalized form. Each of the six operations is offered synchronously and as a Task, each with a
 * plain and a WithHttpInfo variant. Every optional argument defaults to null.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so implementations owe that contract too.
    /// </summary>
    public interface ICteProgramServiceDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        
        /// <summary>
        /// Removal is by string id, with an optional ifMatch.
        /// </summary>
        void DeleteCTEProgramServiceDescriptorById(string id, string ifMatch = null);
        
        /// <summary>
        /// This returns an ApiResponse&lt;Object&gt; in place of the void result of the plain call.
        /// </summary>
        ApiResponse<Object> DeleteCTEProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        
        /// <summary>
        /// This lists DeletedResource entries and takes paging, change-version bounds and a
        /// snapshotIdentifier, but no totalCount flag.
        /// </summary>
        List<DeletedResource> DeletesCTEProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        
        ApiResponse<List<DeletedResource>> DeletesCTEProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Besides paging and change-version bounds, this accepts a totalCount flag and an int?
        /// cteProgramServiceDescriptorId filter, the last of which is distinct from the string id
        /// of the by-id calls.
        /// </summary>
        List<RalvoBexCteProgramServiceDescriptor> GetCTEProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cteProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        
        ApiResponse<List<RalvoBexCteProgramServiceDescriptor>> GetCTEProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cteProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// This returns one model, and takes optional ifNoneMatch and snapshotIdentifier strings
        /// after the id.
        /// </summary>
        RalvoBexCteProgramServiceDescriptor GetCTEProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        ApiResponse<RalvoBexCteProgramServiceDescriptor> GetCTEProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Create passes only the model, with no id and no ifMatch.
        /// </summary>
        void PostCTEProgramServiceDescriptor(RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor);
        
        ApiResponse<Object> PostCTEProgramServiceDescriptorWithHttpInfo(RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor);
        
        /// <summary>
        /// The parameter order is id, then model, then the optional ifMatch.
        /// </summary>
        void PutCTEProgramServiceDescriptor(string id, RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor, string ifMatch = null);
        
        /// <summary>
        /// The HTTP-info variant of the update, returning an ApiResponse&lt;Object&gt; with no
        /// typed body.
        /// </summary>
        ApiResponse<Object> PutCTEProgramServiceDescriptorWithHttpInfo(string id, RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor, string ifMatch = null);
        
        #endregion Synchronous Operations
        #region Asynchronous Operations
        
        /// <summary>
        /// The async delete returns a Task with no result.
        /// </summary>
        System.Threading.Tasks.Task DeleteCTEProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCTEProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        /// <summary>
        /// This mirrors DeletesCTEProgramServiceDescriptors, with the same parameters and order,
        /// returning a Task of the list.
        /// </summary>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesCTEProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesCTEProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// This is the async form of the list query; all seven parameters match the synchronous
        /// version.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexCteProgramServiceDescriptor>> GetCTEProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cteProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCteProgramServiceDescriptor>>> GetCTEProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cteProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// This returns Task&lt;RalvoBexCteProgramServiceDescriptor&gt; for a single-record read by
        /// string id.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexCteProgramServiceDescriptor> GetCTEProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCteProgramServiceDescriptor>> GetCTEProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// The async create returns a Task with no value.
        /// </summary>
        System.Threading.Tasks.Task PostCTEProgramServiceDescriptorAsync(RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCTEProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor);
        
        /// <summary>
        /// The async update keeps the id, model, ifMatch order.
        /// </summary>
        System.Threading.Tasks.Task PutCTEProgramServiceDescriptorAsync(string id, RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor, string ifMatch = null);
        
        /// <summary>
        /// The name puts Async before WithHttpInfo, and an implementation must use this spelling
        /// exactly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCTEProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
