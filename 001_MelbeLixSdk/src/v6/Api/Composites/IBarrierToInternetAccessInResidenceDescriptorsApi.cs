/*
 * Declares the operations for barrier-to-internet-access-in-residence descriptor resources. The
 * shape matches the other descriptor interfaces: create, replace, delete and fetch-by-id keyed on
 * a string id, a filtered collection query, and two change-tracking queries. Each is offered as
 * blocking and Task-returning calls, each with a plain result and a WithHttpInfo result wrapped in
 * ApiResponse. The queries share nullable paging arguments, long change-version bounds and an
 * optional snapshotIdentifier, all of which default to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// IApiAccessor is inherited, so implementers provide its members in addition to the 28
    /// declared here.
    /// </summary>
    public interface IBarrierToInternetAccessInResidenceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void and takes the string id plus an optional ifMatch; a caller that needs the
        /// ApiResponse must call the WithHttpInfo form instead.
        /// </summary>
        void DeleteBarrierToInternetAccessInResidenceDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteBarrierToInternetAccessInResidenceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Yields TrackedChanges delete records for this descriptor type rather than the
        /// descriptors themselves; no filter narrows the result beyond paging, change versions and
        /// snapshotIdentifier.
        /// </summary>
        List<TrackedChangesRalvoBexBarrierToInternetAccessInResidenceDescriptorDelete> DeletesBarrierToInternetAccessInResidenceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexBarrierToInternetAccessInResidenceDescriptorDelete>> DeletesBarrierToInternetAccessInResidenceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The extra filter barrierToInternetAccessInResidenceDescriptorId is an int?, unlike the
        /// string id that the by-id, Put and Delete members take, so the two identifiers are not
        /// interchangeable.
        /// </summary>
        List<RalvoBexBarrierToInternetAccessInResidenceDescriptor> GetBarrierToInternetAccessInResidenceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? barrierToInternetAccessInResidenceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexBarrierToInternetAccessInResidenceDescriptor>> GetBarrierToInternetAccessInResidenceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? barrierToInternetAccessInResidenceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single descriptor model; both ifNoneMatch and snapshotIdentifier may be
        /// omitted.
        /// </summary>
        RalvoBexBarrierToInternetAccessInResidenceDescriptor GetBarrierToInternetAccessInResidenceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexBarrierToInternetAccessInResidenceDescriptor> GetBarrierToInternetAccessInResidenceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the Deletes query's six parameters in the same order and returns KeyChange
        /// records instead.
        /// </summary>
        List<TrackedChangesRalvoBexBarrierToInternetAccessInResidenceDescriptorKeyChange> KeyChangesBarrierToInternetAccessInResidenceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexBarrierToInternetAccessInResidenceDescriptorKeyChange>> KeyChangesBarrierToInternetAccessInResidenceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model and no id. Its WithHttpInfo twin returns ApiResponse&lt;Object&gt;,
        /// so nothing typed comes back from a create.
        /// </summary>
        void PostBarrierToInternetAccessInResidenceDescriptor(RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor);
        ApiResponse<Object> PostBarrierToInternetAccessInResidenceDescriptorWithHttpInfo(RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor);
        /// <summary>
        /// Puts the string id before the model and ifMatch last; only ifMatch has a default, so
        /// both id and model must always be given.
        /// </summary>
        void PutBarrierToInternetAccessInResidenceDescriptor(string id, RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutBarrierToInternetAccessInResidenceDescriptorWithHttpInfo(string id, RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members start here and follow the same order as the blocking ones: delete,
        /// deletes, get list, get by id, key changes, post and put.
        /// </summary>
        Task DeleteBarrierToInternetAccessInResidenceDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteBarrierToInternetAccessInResidenceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexBarrierToInternetAccessInResidenceDescriptorDelete>> DeletesBarrierToInternetAccessInResidenceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexBarrierToInternetAccessInResidenceDescriptorDelete>>> DeletesBarrierToInternetAccessInResidenceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Must keep the seven optional parameters in step with the blocking
        /// GetBarrierToInternetAccessInResidenceDescriptors, since callers may switch between the
        /// two forms.
        /// </summary>
        Task<List<RalvoBexBarrierToInternetAccessInResidenceDescriptor>> GetBarrierToInternetAccessInResidenceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? barrierToInternetAccessInResidenceDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexBarrierToInternetAccessInResidenceDescriptor>>> GetBarrierToInternetAccessInResidenceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? barrierToInternetAccessInResidenceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Resolves to a single model; the AsyncWithHttpInfo form below resolves to the same model
        /// wrapped in ApiResponse.
        /// </summary>
        Task<RalvoBexBarrierToInternetAccessInResidenceDescriptor> GetBarrierToInternetAccessInResidenceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexBarrierToInternetAccessInResidenceDescriptor>> GetBarrierToInternetAccessInResidenceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexBarrierToInternetAccessInResidenceDescriptorKeyChange>> KeyChangesBarrierToInternetAccessInResidenceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexBarrierToInternetAccessInResidenceDescriptorKeyChange>>> KeyChangesBarrierToInternetAccessInResidenceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostBarrierToInternetAccessInResidenceDescriptorAsync(RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor);
        Task<ApiResponse<Object>> PostBarrierToInternetAccessInResidenceDescriptorAsyncWithHttpInfo(RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor);
        /// <summary>
        /// Resolves to a bare Task with no result, so completion is the only thing a caller
        /// observes unless it uses the AsyncWithHttpInfo form.
        /// </summary>
        Task PutBarrierToInternetAccessInResidenceDescriptorAsync(string id, RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutBarrierToInternetAccessInResidenceDescriptorAsyncWithHttpInfo(string id, RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor, string ifMatch = null);
    }
}
