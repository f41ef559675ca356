/*
 * Declares the client contract for the employment status code list: list, single-item, create,
 * replace, delete and deleted-items operations. Each comes in synchronous and Task-returning form,
 * and each form is either a plain call or a WithHttpInfo call returning the ApiResponse wrapper.
 * Twelve synchronous members pair with twelve asynchronous ones that have the same parameter
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Contract for the employment status code list. Its signatures match the other descriptor APIs
    /// except for the model type, RalvoBexEmploymentStatusDescriptor. Implementers must also satisfy
    /// IApiAccessor.
    /// </summary>
    public interface IEmploymentStatusDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Two members per operation let callers choose the plain result or the ApiResponse; here
        /// the plain delete is void and its twin carries ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteEmploymentStatusDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteEmploymentStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Every argument is optional, so a call with none compiles, and all five are then null.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesEmploymentStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesEmploymentStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The filter employmentStatusDescriptorId is int?, unlike the string id taken by the by-id
        /// read below, so a value cannot be passed between them without conversion.
        /// </summary>
        System.Collections.Generic.List<RalvoBexEmploymentStatusDescriptor> GetEmploymentStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexEmploymentStatusDescriptor>> GetEmploymentStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch and snapshotIdentifier are optional strings defaulting to null; only id must
        /// be supplied.
        /// </summary>
        RalvoBexEmploymentStatusDescriptor GetEmploymentStatusDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEmploymentStatusDescriptor> GetEmploymentStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the model alone; there is no id parameter, and the plain form returns nothing.
        /// </summary>
        void PostEmploymentStatusDescriptor (RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);
        ApiResponse<Object> PostEmploymentStatusDescriptorWithHttpInfo (RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);
        /// <summary>
        /// The id and the model are separate arguments, so nothing in this signature ties the
        /// string id to any value inside the model.
        /// </summary>
        void PutEmploymentStatusDescriptor (string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutEmploymentStatusDescriptorWithHttpInfo (string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Async twin of the delete; the non-generic Task carries no result.
        /// </summary>
        System.Threading.Tasks.Task DeleteEmploymentStatusDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEmploymentStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeletedResource>> DeletesEmploymentStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesEmploymentStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns Task&lt;List&lt;RalvoBexEmploymentStatusDescriptor&gt;&gt;, so awaiting yields
        /// the list directly, without the ApiResponse layer of the WithHttpInfo form.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexEmploymentStatusDescriptor>> GetEmploymentStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexEmploymentStatusDescriptor>>> GetEmploymentStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEmploymentStatusDescriptor> GetEmploymentStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEmploymentStatusDescriptor>> GetEmploymentStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async create keeps the single model argument of PostEmploymentStatusDescriptor.
        /// </summary>
        System.Threading.Tasks.Task PostEmploymentStatusDescriptorAsync (RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEmploymentStatusDescriptorAsyncWithHttpInfo (RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);
        /// <summary>
        /// Optional defaults on these async members are compiled into callers, so changing one here
        /// means recompiling code that calls through the interface.
        /// </summary>
        System.Threading.Tasks.Task PutEmploymentStatusDescriptorAsync (string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEmploymentStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
