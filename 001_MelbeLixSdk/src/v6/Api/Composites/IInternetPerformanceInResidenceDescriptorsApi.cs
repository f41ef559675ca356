/*
 * Declares the client contract for internet performance in residence descriptor records. It has
 * the same seven operations and parameter lists as the other two descriptor APIs here and differs
 * only in model types and in the name of the list filter. Each operation has a blocking and a
 * Task-returning form, and each of those comes with and without an ApiResponse wrapper. Reads hand
 * back RalvoBexInternetPerformanceInResidenceDescriptor or its Delete and KeyChange tracked-change
 * models. Writes take the descriptor model and return nothing or ApiResponse<Object>.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Code that depends on this interface rather than on a concrete client can be given any
    /// implementation, including a test double, as long as it supplies all 28 members and those of
    /// IApiAccessor.
    /// </summary>
    public interface IInternetPerformanceInResidenceDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Returns nothing. The WithHttpInfo form below takes the same parameter list and is the
        /// synchronous delete that returns an ApiResponse.
        /// </summary>
        void DeleteInternetPerformanceInResidenceDescriptorById(string id, string ifMatch = default(string));

        ApiResponse<Object> DeleteInternetPerformanceInResidenceDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));

        /// <summary>
        /// Because every parameter is optional, a call with no arguments compiles and passes six
        /// nulls. What the implementation does with each null is not decided by this declaration.
        /// </summary>
        List<TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorDelete> DeletesInternetPerformanceInResidenceDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        ApiResponse<List<TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorDelete>> DeletesInternetPerformanceInResidenceDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// The filter is named internetPerformanceInResidenceDescriptorId. Renaming it breaks
        /// callers that use named arguments, while positional callers still compile.
        /// </summary>
        List<RalvoBexInternetPerformanceInResidenceDescriptor> GetInternetPerformanceInResidenceDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? internetPerformanceInResidenceDescriptorId = default(int?), string snapshotIdentifier = default(string));

        ApiResponse<List<RalvoBexInternetPerformanceInResidenceDescriptor>> GetInternetPerformanceInResidenceDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? internetPerformanceInResidenceDescriptorId = default(int?), string snapshotIdentifier = default(string));

        /// <summary>
        /// id has no default, so it must always be supplied, unlike every parameter of the list
        /// queries.
        /// </summary>
        RalvoBexInternetPerformanceInResidenceDescriptor GetInternetPerformanceInResidenceDescriptorsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        ApiResponse<RalvoBexInternetPerformanceInResidenceDescriptor> GetInternetPerformanceInResidenceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// Returns the KeyChange list directly, while the WithHttpInfo form returns it inside
        /// ApiResponse, so switching forms changes the static type callers receive.
        /// </summary>
        List<TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorKeyChange> KeyChangesInternetPerformanceInResidenceDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        ApiResponse<List<TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorKeyChange>> KeyChangesInternetPerformanceInResidenceDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Post and Put take the same model type the reads return, so a record read by id can be
        /// passed back to Put after editing.
        /// </summary>
        void PostInternetPerformanceInResidenceDescriptor(RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor);

        ApiResponse<Object> PostInternetPerformanceInResidenceDescriptorWithHttpInfo(RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor);

        /// <summary>
        /// Only ifMatch is optional here. A call written against the Post signature needs an id
        /// argument added in front of the model.
        /// </summary>
        void PutInternetPerformanceInResidenceDescriptor(string id, RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor, string ifMatch = default(string));

        ApiResponse<Object> PutInternetPerformanceInResidenceDescriptorWithHttpInfo(string id, RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor, string ifMatch = default(string));

        #endregion Synchronous Operations

        #region Asynchronous Operations

        /// <summary>
        /// Returns Task rather than Task&lt;T&gt;, matching the void synchronous delete, while the
        /// AsyncWithHttpInfo form returns Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteInternetPerformanceInResidenceDescriptorByIdAsync(string id, string ifMatch = default(string));

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInternetPerformanceInResidenceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorDelete>> DeletesInternetPerformanceInResidenceDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorDelete>>> DeletesInternetPerformanceInResidenceDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Keeps the seven-parameter order of the synchronous list. An awaited call with no
        /// arguments passes all nulls and yields
        /// List&lt;RalvoBexInternetPerformanceInResidenceDescriptor&gt;.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexInternetPerformanceInResidenceDescriptor>> GetInternetPerformanceInResidenceDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? internetPerformanceInResidenceDescriptorId = default(int?), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInternetPerformanceInResidenceDescriptor>>> GetInternetPerformanceInResidenceDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? internetPerformanceInResidenceDescriptorId = default(int?), string snapshotIdentifier = default(string));

        /// <summary>
        /// After id, the optional strings come in the order ifNoneMatch, then snapshotIdentifier. A
        /// single positional string after id binds to ifNoneMatch, so passing only a snapshot
        /// identifier needs a named argument.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexInternetPerformanceInResidenceDescriptor> GetInternetPerformanceInResidenceDescriptorsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<ApiResponse<RalvoBexInternetPerformanceInResidenceDescriptor>> GetInternetPerformanceInResidenceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorKeyChange>> KeyChangesInternetPerformanceInResidenceDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorKeyChange>>> KeyChangesInternetPerformanceInResidenceDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// None of the async members take a CancellationToken, so a started create cannot be
        /// cancelled through this interface.
        /// </summary>
        System.Threading.Tasks.Task PostInternetPerformanceInResidenceDescriptorAsync(RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostInternetPerformanceInResidenceDescriptorAsyncWithHttpInfo(RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor);

        System.Threading.Tasks.Task PutInternetPerformanceInResidenceDescriptorAsync(string id, RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor, string ifMatch = default(string));

        /// <summary>
        /// Each operation has its synchronous pair in the first region and its async pair in this
        /// one. A new operation needs all four forms to keep the pattern the existing seven follow.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInternetPerformanceInResidenceDescriptorAsyncWithHttpInfo(string id, RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor, string ifMatch = default(string));

        #endregion Asynchronous Operations
    }
}
