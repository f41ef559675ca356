/*
 * Defines the operations a client provides over internet access type in residence descriptor
 * records, with the same shape as the other descriptor APIs in this namespace: delete by id, two
 * tracked-change page queries, a page read with an optional numeric filter, a single read by id, a
 * create and a replace. Each operation is declared four times, as synchronous or Task-based and
 * with a plain payload or an ApiResponse wrapper, for 28 members. Models come from
 * MelbeLix.Sdk.v6.Models.Composites and ApiResponse from MelbeLix.Sdk.Client. The interface holds
 * no state and needs no call order.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Any class implementing this interface must also implement IApiAccessor. Adding a member here
    /// breaks every existing implementer until they declare it too.
    /// </summary>
    public interface IInternetAccessTypeInResidenceDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Delete is addressed by a string id with an optional ifMatch string that is null when
        /// left out. The return type is void, so this form gives the caller nothing back.
        /// </summary>
        void DeleteInternetAccessTypeInResidenceDescriptorById(string id, string ifMatch = default(string));

        ApiResponse<Object> DeleteInternetAccessTypeInResidenceDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));

        /// <summary>
        /// minChangeVersion and maxChangeVersion are long? rather than int?, so versions above
        /// int.MaxValue (2,147,483,647), such as 3,000,000,000, can be passed.
        /// </summary>
        List<TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorDelete> DeletesInternetAccessTypeInResidenceDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        ApiResponse<List<TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorDelete>> DeletesInternetAccessTypeInResidenceDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// The seventh parameter, internetAccessTypeInResidenceDescriptorId, is an int? filter,
        /// while the by-id read takes a string id. Converting between the two is up to the caller.
        /// </summary>
        List<RalvoBexInternetAccessTypeInResidenceDescriptor> GetInternetAccessTypeInResidenceDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? internetAccessTypeInResidenceDescriptorId = default(int?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Keeps the parameter order of the plain list query, so a caller switching to this form to
        /// get the ApiResponse can keep the same arguments.
        /// </summary>
        ApiResponse<List<RalvoBexInternetAccessTypeInResidenceDescriptor>> GetInternetAccessTypeInResidenceDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? internetAccessTypeInResidenceDescriptorId = default(int?), string snapshotIdentifier = default(string));

        /// <summary>
        /// ifNoneMatch and snapshotIdentifier are both optional strings, so swapping them
        /// positionally compiles without any error. Named arguments make the intent explicit.
        /// </summary>
        RalvoBexInternetAccessTypeInResidenceDescriptor GetInternetAccessTypeInResidenceDescriptorsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        ApiResponse<RalvoBexInternetAccessTypeInResidenceDescriptor> GetInternetAccessTypeInResidenceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// The element type is the KeyChange model. totalCount is bool?, so null, false and true
        /// are three distinct inputs.
        /// </summary>
        List<TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorKeyChange> KeyChangesInternetAccessTypeInResidenceDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        ApiResponse<List<TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorKeyChange>> KeyChangesInternetAccessTypeInResidenceDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Create returns void here. Among the create members, only the WithHttpInfo forms return a
        /// value: ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostInternetAccessTypeInResidenceDescriptor(RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor);

        ApiResponse<Object> PostInternetAccessTypeInResidenceDescriptorWithHttpInfo(RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor);

        /// <summary>
        /// The body sits between id and ifMatch, so ifMatch can be dropped while id and body stay
        /// required.
        /// </summary>
        void PutInternetAccessTypeInResidenceDescriptor(string id, RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor, string ifMatch = default(string));

        ApiResponse<Object> PutInternetAccessTypeInResidenceDescriptorWithHttpInfo(string id, RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor, string ifMatch = default(string));

        #endregion Synchronous Operations

        #region Asynchronous Operations

        /// <summary>
        /// Returns a non-generic Task for the void delete. Completion, and any exception stored in
        /// the task, show up only when it is awaited.
        /// </summary>
        System.Threading.Tasks.Task DeleteInternetAccessTypeInResidenceDescriptorByIdAsync(string id, string ifMatch = default(string));

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInternetAccessTypeInResidenceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));

        /// <summary>
        /// Takes the same six nullable parameters, in the same order, as the synchronous Deletes
        /// query, so moving a call to this form means adding Async and awaiting the result.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorDelete>> DeletesInternetAccessTypeInResidenceDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorDelete>>> DeletesInternetAccessTypeInResidenceDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Has the same extra int? filter before snapshotIdentifier as the synchronous list. Calls
        /// copied from the Deletes or KeyChanges async queries need their sixth argument shifted.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexInternetAccessTypeInResidenceDescriptor>> GetInternetAccessTypeInResidenceDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? internetAccessTypeInResidenceDescriptorId = default(int?), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInternetAccessTypeInResidenceDescriptor>>> GetInternetAccessTypeInResidenceDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? internetAccessTypeInResidenceDescriptorId = default(int?), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<RalvoBexInternetAccessTypeInResidenceDescriptor> GetInternetAccessTypeInResidenceDescriptorsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<ApiResponse<RalvoBexInternetAccessTypeInResidenceDescriptor>> GetInternetAccessTypeInResidenceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorKeyChange>> KeyChangesInternetAccessTypeInResidenceDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorKeyChange>>> KeyChangesInternetAccessTypeInResidenceDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task PostInternetAccessTypeInResidenceDescriptorAsync(RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostInternetAccessTypeInResidenceDescriptorAsyncWithHttpInfo(RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor);

        System.Threading.Tasks.Task PutInternetAccessTypeInResidenceDescriptorAsync(string id, RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor, string ifMatch = default(string));

        /// <summary>
        /// ifMatch has its default repeated on each of the four Put declarations. Changing it on
        /// only one makes the effective default depend on which member and static type the caller
        /// uses.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInternetAccessTypeInResidenceDescriptorAsyncWithHttpInfo(string id, RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor, string ifMatch = default(string));

        #endregion Asynchronous Operations
    }
}
