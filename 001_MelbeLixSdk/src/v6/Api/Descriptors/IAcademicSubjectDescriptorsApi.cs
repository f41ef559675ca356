/*
 * Declares the client contract for academic subject descriptors as seven operations, each offered
 * in four forms: delete by id, a feed of deleted entries, a paged list, a read by id, a feed of
 * key changes, create, and replace. The plain form returns the payload or nothing. The
 * WithHttpInfo form returns the same payload type wrapped in ApiResponse. The two Async forms
 * return Task and Task of those. All four forms of one operation share one parameter list in the
 * same order with the same defaults, so a caller can switch forms without changing its arguments.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors;

/// <summary>
/// Inheriting IApiAccessor means an implementation must also provide that interface's members, on
/// top of the 28 declared here.
/// </summary>
public interface IAcademicSubjectDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
{
    /// <summary>
    /// The id is a string. ifMatch defaults to null, and among the write operations only delete and
    /// put accept it; post never does.
    /// </summary>
    void DeleteAcademicSubjectDescriptorById(string id, string ifMatch = null);
    /// <summary>
    /// This takes the same inputs as the plain delete; the result is typed
    /// ApiResponse&lt;Object&gt; because the operation carries no payload type of its own.
    /// </summary>
    MelbeLix.Sdk.Client.ApiResponse<Object> DeleteAcademicSubjectDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
    /// <summary>
    /// This returns change-feed records typed
    /// TrackedChangesRalvoBexAcademicSubjectDescriptorDelete, not descriptors. Its optional
    /// parameters match the list query's except that there is no descriptor-id filter. As a result,
    /// snapshotIdentifier is the sixth positional argument here but the seventh in
    /// GetAcademicSubjectDescriptors, so a call written positionally for one will misplace it in
    /// the other.
    /// </summary>
    List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete> DeletesAcademicSubjectDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>> DeletesAcademicSubjectDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// This is the only query with a numeric descriptor-id filter (int?), while the by-id read
    /// takes a string id. Every parameter is nullable and defaults to null, so
    /// GetAcademicSubjectDescriptors(limit: 25) sets one value and leaves the other six null.
    /// </summary>
    List<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicSubjectDescriptorId = null, string snapshotIdentifier = null);
    MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicSubjectDescriptorId = null, string snapshotIdentifier = null);
    /// <summary>
    /// ifNoneMatch appears only on the by-id reads. snapshotIdentifier is optional here, as on
    /// every read in this interface.
    /// </summary>
    RalvoBexAcademicSubjectDescriptor GetAcademicSubjectDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    MelbeLix.Sdk.Client.ApiResponse<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    /// <summary>
    /// The parameter list is identical to the deletes feed above; only the element type of the
    /// returned list differs.
    /// </summary>
    List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange> KeyChangesAcademicSubjectDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>> KeyChangesAcademicSubjectDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Create takes only the body, with no id and no ifMatch, unlike put; the plain form returns
    /// nothing.
    /// </summary>
    void PostAcademicSubjectDescriptor(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
    MelbeLix.Sdk.Client.ApiResponse<Object> PostAcademicSubjectDescriptorWithHttpInfo(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
    /// <summary>
    /// The argument order is id, then body, then the optional ifMatch; reordering these would
    /// silently break positional callers, since id and ifMatch are both strings.
    /// </summary>
    void PutAcademicSubjectDescriptor(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
    MelbeLix.Sdk.Client.ApiResponse<Object> PutAcademicSubjectDescriptorWithHttpInfo(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
    /// <summary>
    /// The async half mirrors the fourteen sync members one to one: void becomes Task and T becomes
    /// Task&lt;T&gt;, with identical parameter lists and defaults. None of them takes a
    /// cancellation token.
    /// </summary>
    System.Threading.Tasks.Task DeleteAcademicSubjectDescriptorByIdAsync(string id, string ifMatch = null);
    System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteAcademicSubjectDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
    /// <summary>
    /// The same positional caveat for snapshotIdentifier as in the sync deletes feed applies here.
    /// </summary>
    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>> DeletesAcademicSubjectDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>>> DeletesAcademicSubjectDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task<List<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicSubjectDescriptorId = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexAcademicSubjectDescriptor>>> GetAcademicSubjectDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicSubjectDescriptorId = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>> KeyChangesAcademicSubjectDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>>> KeyChangesAcademicSubjectDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task PostAcademicSubjectDescriptorAsync(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
    System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostAcademicSubjectDescriptorAsyncWithHttpInfo(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
    /// <summary>
    /// This keeps the sync put's id, body, ifMatch order.
    /// </summary>
    System.Threading.Tasks.Task PutAcademicSubjectDescriptorAsync(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
    System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutAcademicSubjectDescriptorAsyncWithHttpInfo(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
}
