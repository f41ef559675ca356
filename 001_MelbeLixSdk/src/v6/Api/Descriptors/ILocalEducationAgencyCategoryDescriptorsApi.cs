/*
 * Defines the client contract for local education agency category descriptors, laid out like the
 * other descriptor APIs. There are seven operations, each with a synchronous and an asynchronous
 * form, and each of those with a plain and an ApiResponse-wrapped variant. Nullable optional
 * parameters default to null throughout. Implementations must also satisfy IApiAccessor, which
 * this interface extends.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Descriptors;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ILocalEducationAgencyCategoryDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Deletes by string id. The optional ifMatch string follows the id and is null unless the
        /// caller sets it.
        /// </summary>
        void DeleteLocalEducationAgencyCategoryDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeleteLocalEducationAgencyCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Lists tracked deletes. offset and limit are int?, while the change-version bounds are
        /// long?, so versions beyond the int range still fit. Any filter left out arrives as null.
        /// </summary>
        List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete> DeletesLocalEducationAgencyCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete>> DeletesLocalEducationAgencyCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Adds an int? localEducationAgencyCategoryDescriptorId filter between totalCount and
        /// snapshotIdentifier, making seven optional parameters against six in the tracked-change
        /// lists.
        /// </summary>
        List<RalvoBexLocalEducationAgencyCategoryDescriptor> GetLocalEducationAgencyCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyCategoryDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Matches the plain list call parameter for parameter, but returns the list inside
        /// ApiResponse&lt;List&lt;T&gt;&gt;.
        /// </summary>
        ApiResponse<List<RalvoBexLocalEducationAgencyCategoryDescriptor>> GetLocalEducationAgencyCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int?  localEducationAgencyCategoryDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Fetches one descriptor by a string id, unlike the int? filter on the list call.
        /// ifNoneMatch and snapshotIdentifier are optional and follow in that order.
        /// </summary>
        RalvoBexLocalEducationAgencyCategoryDescriptor GetLocalEducationAgencyCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexLocalEducationAgencyCategoryDescriptor> GetLocalEducationAgencyCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Lists key changes with the same filter set and order as the Deletes list. Its element
        /// type is TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange.
        /// </summary>
        List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange> KeyChangesLocalEducationAgencyCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange>> KeyChangesLocalEducationAgencyCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes the model as its only parameter, which has no default, so a call must
        /// supply it.
        /// </summary>
        void PostLocalEducationAgencyCategoryDescriptor(RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor);

        ApiResponse<object> PostLocalEducationAgencyCategoryDescriptorWithHttpInfo(RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor);

        /// <summary>
        /// Replace requires the string id and the model, with ifMatch optional and last. It returns
        /// void, like Post and the plain delete.
        /// </summary>
        void PutLocalEducationAgencyCategoryDescriptor(string id, RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null);

        ApiResponse<object> PutLocalEducationAgencyCategoryDescriptorWithHttpInfo(string id, RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations

        Task DeleteLocalEducationAgencyCategoryDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteLocalEducationAgencyCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Asynchronous counterpart of the tracked-deletes list, keeping every parameter and
        /// default. The list is available once the Task completes.
        /// </summary>
        Task<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete>> DeletesLocalEducationAgencyCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete>>> DeletesLocalEducationAgencyCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<List<RalvoBexLocalEducationAgencyCategoryDescriptor>> GetLocalEducationAgencyCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyCategoryDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same seven optional filters as the synchronous wrapped list call, with the wrapped list
        /// delivered through the Task.
        /// </summary>
        Task<ApiResponse<List<RalvoBexLocalEducationAgencyCategoryDescriptor>>> GetLocalEducationAgencyCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int?  localEducationAgencyCategoryDescriptorId = null, string snapshotIdentifier = null);

        Task<RalvoBexLocalEducationAgencyCategoryDescriptor> GetLocalEducationAgencyCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexLocalEducationAgencyCategoryDescriptor>> GetLocalEducationAgencyCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Asynchronous key-change list with the shared six-filter signature.
        /// </summary>
        Task<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange>> KeyChangesLocalEducationAgencyCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange>>> KeyChangesLocalEducationAgencyCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task PostLocalEducationAgencyCategoryDescriptorAsync(RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor);

        /// <summary>
        /// Wraps the asynchronous create in ApiResponse&lt;object&gt;, the same wrapper the
        /// synchronous Post uses.
        /// </summary>
        Task<ApiResponse<object>> PostLocalEducationAgencyCategoryDescriptorAsyncWithHttpInfo(RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor);

        Task PutLocalEducationAgencyCategoryDescriptorAsync(string id, RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// Last member of the contract. It is the asynchronous, wrapped Put, taking the string id
        /// and model, with ifMatch defaulting to null.
        /// </summary>
        Task<ApiResponse<object>> PutLocalEducationAgencyCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
