/*
 * Defines the client contract for RalvoBexStudentParticipationCodeDescriptor: creating and
 * replacing a record, fetching one or a page of them, deleting one by id, and paging through a
 * DeletedResource list. Each operation has a blocking method and a Task-returning method. Each of
 * those has a plain form and a WithHttpInfo form that returns an ApiResponse around the same
 * payload, or around Object for the void operations.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Code that depends on this interface rather than a concrete class can be given any
    /// implementation, as long as it supplies every member listed here.
    /// </summary>
    public interface IStudentParticipationCodeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        void DeleteStudentParticipationCodeDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same id and ifMatch as the void form. Only the return type,
        /// ApiResponse&lt;Object&gt;, differs.
        /// </summary>
        ApiResponse<Object> DeleteStudentParticipationCodeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Removals are paged with offset, limit, minChangeVersion and maxChangeVersion of the same
        /// types as the live listing, so one set of bounds can drive both calls.
        /// </summary>
        List<DeletedResource> DeletesStudentParticipationCodeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesStudentParticipationCodeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// totalCount is a bool? defaulting to null, so true, false and omitted can all be
        /// expressed.
        /// </summary>
        List<RalvoBexStudentParticipationCodeDescriptor> GetStudentParticipationCodeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexStudentParticipationCodeDescriptor>> GetStudentParticipationCodeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch and snapshotIdentifier both default to null. Because ifNoneMatch comes
        /// first, a snapshot-only call must name its argument.
        /// </summary>
        RalvoBexStudentParticipationCodeDescriptor GetStudentParticipationCodeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexStudentParticipationCodeDescriptor> GetStudentParticipationCodeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post returns void. A caller that needs anything from the response must use
        /// PostStudentParticipationCodeDescriptorWithHttpInfo.
        /// </summary>
        void PostStudentParticipationCodeDescriptor(RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);

        ApiResponse<Object> PostStudentParticipationCodeDescriptorWithHttpInfo(RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        /// <summary>
        /// Argument order is id, model, ifMatch, and only the last is optional.
        /// </summary>
        void PutStudentParticipationCodeDescriptor(string id, RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);

        ApiResponse<Object> PutStudentParticipationCodeDescriptorWithHttpInfo(string id, RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Returns a bare Task, so awaiting it yields no value, matching the void synchronous form.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentParticipationCodeDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentParticipationCodeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentParticipationCodeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentParticipationCodeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The element type of the awaited list is the same model that Post and Put accept, so
        /// fetched records can be passed straight back.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentParticipationCodeDescriptor>> GetStudentParticipationCodeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentParticipationCodeDescriptor>>> GetStudentParticipationCodeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentParticipationCodeDescriptor> GetStudentParticipationCodeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentParticipationCodeDescriptor>> GetStudentParticipationCodeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentParticipationCodeDescriptorAsync(RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentParticipationCodeDescriptorAsyncWithHttpInfo(RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        System.Threading.Tasks.Task PutStudentParticipationCodeDescriptorAsync(string id, RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);

        /// <summary>
        /// Completes the async mirror of the synchronous region. Every sync member above has
        /// exactly one Task-returning partner here with the same parameter list.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentParticipationCodeDescriptorAsyncWithHttpInfo(string id, RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
