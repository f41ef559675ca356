/*
 * Declares the client contract for accommodation descriptors as 28 members built from seven
 * operations: delete one by id, list deletions, list descriptors, read one by id, list key
 * changes, create, and replace. Each operation appears as a plain call, a WithHttpInfo call that
 * wraps its result in ApiResponse, and async versions of both returning Task. Every parameter
 * after the required id or body is nullable and defaults to null, and the four forms of each
 * operation keep exactly the same parameter order.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors;

/// <summary>
/// Implementations must meet IApiAccessor's members as well as the ones listed here.
/// </summary>
public interface IAccommodationDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
{
    /// <summary>
    /// The string id is required and ifMatch is optional. Only the delete and put operations take
    /// ifMatch; create has no such parameter.
    /// </summary>
    void DeleteAccommodationDescriptorById(string id, string ifMatch = null);
    /// <summary>
    /// The returned ApiResponse is typed with Object because the plain counterpart returns void.
    /// </summary>
    MelbeLix.Sdk.Client.ApiResponse<Object> DeleteAccommodationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
    /// <summary>
    /// These six optional parameters are the list query's minus accommodationDescriptorId. For
    /// example, snapshotIdentifier sits in position six here and in position seven on
    /// GetAccommodationDescriptors, so named arguments are the dependable way to pass it to both.
    /// </summary>
    List<TrackedChangesRalvoBexAccommodationDescriptorDelete> DeletesAccommodationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAccommodationDescriptorDelete>> DeletesAccommodationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// accommodationDescriptorId is an int? filter, unlike the string id taken by the by-id read.
    /// Leaving every argument out yields a call where all seven values are null.
    /// </summary>
    List<RalvoBexAccommodationDescriptor> GetAccommodationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accommodationDescriptorId = null, string snapshotIdentifier = null);
    MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexAccommodationDescriptor>> GetAccommodationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accommodationDescriptorId = null, string snapshotIdentifier = null);
    /// <summary>
    /// Only the by-id reads accept ifNoneMatch; both extra parameters are optional strings
    /// defaulting to null.
    /// </summary>
    RalvoBexAccommodationDescriptor GetAccommodationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    MelbeLix.Sdk.Client.ApiResponse<RalvoBexAccommodationDescriptor> GetAccommodationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    /// <summary>
    /// This has the same six parameters, in the same order, as the deletions feed; the lists differ
    /// only in their KeyChange element type.
    /// </summary>
    List<TrackedChangesRalvoBexAccommodationDescriptorKeyChange> KeyChangesAccommodationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAccommodationDescriptorKeyChange>> KeyChangesAccommodationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Create takes a body alone, with no separate id and no ifMatch.
    /// </summary>
    void PostAccommodationDescriptor(RalvoBexAccommodationDescriptor accommodationDescriptor);
    MelbeLix.Sdk.Client.ApiResponse<Object> PostAccommodationDescriptorWithHttpInfo(RalvoBexAccommodationDescriptor accommodationDescriptor);
    /// <summary>
    /// Put takes the id apart from the body, then the optional ifMatch. Because id and ifMatch are
    /// both strings, swapping them positionally would still compile.
    /// </summary>
    void PutAccommodationDescriptor(string id, RalvoBexAccommodationDescriptor accommodationDescriptor, string ifMatch = null);
    MelbeLix.Sdk.Client.ApiResponse<Object> PutAccommodationDescriptorWithHttpInfo(string id, RalvoBexAccommodationDescriptor accommodationDescriptor, string ifMatch = null);
    /// <summary>
    /// From here on, each member is the async twin of a sync one above, with matching parameters
    /// and defaults; void maps to Task and T maps to Task&lt;T&gt;, and no cancellation token is
    /// accepted.
    /// </summary>
    System.Threading.Tasks.Task DeleteAccommodationDescriptorByIdAsync(string id, string ifMatch = null);
    System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteAccommodationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
    /// <summary>
    /// snapshotIdentifier is again sixth positionally, as in the sync deletions feed.
    /// </summary>
    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAccommodationDescriptorDelete>> DeletesAccommodationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAccommodationDescriptorDelete>>> DeletesAccommodationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task<List<RalvoBexAccommodationDescriptor>> GetAccommodationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accommodationDescriptorId = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexAccommodationDescriptor>>> GetAccommodationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accommodationDescriptorId = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task<RalvoBexAccommodationDescriptor> GetAccommodationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexAccommodationDescriptor>> GetAccommodationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAccommodationDescriptorKeyChange>> KeyChangesAccommodationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAccommodationDescriptorKeyChange>>> KeyChangesAccommodationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task PostAccommodationDescriptorAsync(RalvoBexAccommodationDescriptor accommodationDescriptor);
    System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostAccommodationDescriptorAsyncWithHttpInfo(RalvoBexAccommodationDescriptor accommodationDescriptor);
    /// <summary>
    /// This uses the same id, body, ifMatch order as the sync put.
    /// </summary>
    System.Threading.Tasks.Task PutAccommodationDescriptorAsync(string id, RalvoBexAccommodationDescriptor accommodationDescriptor, string ifMatch = null);
    System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutAccommodationDescriptorAsyncWithHttpInfo(string id, RalvoBexAccommodationDescriptor accommodationDescriptor, string ifMatch = null);
}
