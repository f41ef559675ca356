/*
 * Declares the client contract for school type descriptor records, covering delete by id, listing
 * deleted entries, listing and fetching records, create and replace. Each operation is offered
 * synchronously and as a Task, and each of those in a plain form and a form returning
 * DormeRel.Sdk.Client.ApiResponse. All optional arguments are nullable and default to null, and
 * the interface declares no state of its own.
 */
namespace DormeRel.Sdk.v3.Api.Descriptors
{

    using System;
    using System.Collections.Generic;

    using DormeRel.Sdk.v3.Models.Descriptors;

    /// <summary>
    /// Inherits DormeRel.Sdk.Client.IApiAccessor, so any implementation also has to provide that
    /// interface's members.
    /// </summary>
    public interface ISchoolTypeDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The id is a string and ifMatch is optional; the method returns nothing, so outcome
        /// details are only reachable through DeleteSchoolTypeDescriptorByIdWithHttpInfo.
        /// </summary>
        void DeleteSchoolTypeDescriptorById(string id, string ifMatch = null);

        DormeRel.Sdk.Client.ApiResponse<Object> DeleteSchoolTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Offers paging and change-version bounds but, unlike GetSchoolTypeDescriptors, takes
        /// neither totalCount nor a descriptor id filter.
        /// </summary>
        List<DeletedResource> DeletesSchoolTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>> DeletesSchoolTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// schoolTypeDescriptorId is an int? filter, a different type from the string id used by
        /// GetSchoolTypeDescriptorsById.
        /// </summary>
        List<RalvoBexSchoolTypeDescriptor> GetSchoolTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolTypeDescriptorId = null, string snapshotIdentifier = null);

        DormeRel.Sdk.Client.ApiResponse<List<RalvoBexSchoolTypeDescriptor>> GetSchoolTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Returns the model directly; the WithHttpInfo variant returns the same model inside
        /// ApiResponse&lt;RalvoBexSchoolTypeDescriptor&gt;.
        /// </summary>
        RalvoBexSchoolTypeDescriptor GetSchoolTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        DormeRel.Sdk.Client.ApiResponse<RalvoBexSchoolTypeDescriptor> GetSchoolTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create has no id or ifMatch parameter, only the model to send.
        /// </summary>
        void PostSchoolTypeDescriptor(RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);

        DormeRel.Sdk.Client.ApiResponse<Object> PostSchoolTypeDescriptorWithHttpInfo(RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);

        /// <summary>
        /// Replace is keyed by the string id and sends the whole model; ifMatch alone is optional.
        /// </summary>
        void PutSchoolTypeDescriptor(string id, RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);

        DormeRel.Sdk.Client.ApiResponse<Object> PutSchoolTypeDescriptorWithHttpInfo(string id, RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Returns a Task with no result, mirroring the void synchronous delete.
        /// </summary>
        System.Threading.Tasks.Task DeleteSchoolTypeDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteSchoolTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSchoolTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>>> DeletesSchoolTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes the same seven optional arguments as the synchronous list read, in the same order.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSchoolTypeDescriptor>> GetSchoolTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolTypeDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<RalvoBexSchoolTypeDescriptor>>> GetSchoolTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolTypeDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexSchoolTypeDescriptor> GetSchoolTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<RalvoBexSchoolTypeDescriptor>> GetSchoolTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Like the synchronous create, the model is the only argument and the Task carries no
        /// result.
        /// </summary>
        System.Threading.Tasks.Task PostSchoolTypeDescriptorAsync(RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostSchoolTypeDescriptorAsyncWithHttpInfo(RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);

        System.Threading.Tasks.Task PutSchoolTypeDescriptorAsync(string id, RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// The last member of the contract; it wraps the replace outcome in
        /// ApiResponse&lt;Object&gt; inside the Task.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutSchoolTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
