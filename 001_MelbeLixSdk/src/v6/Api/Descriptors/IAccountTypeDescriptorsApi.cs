/*
 * Declares the client contract for account type descriptors: delete by id, a deletions feed, a
 * filtered list, a read by id, a key-changes feed, create, and replace. Each of these seven
 * operations comes as plain, WithHttpInfo (payload wrapped in ApiResponse), Async, and
 * AsyncWithHttpInfo members. The async members use the short Task name through the
 * System.Threading.Tasks import rather than fully qualified names. Parameter lists and null
 * defaults are shared across the four forms of each operation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors;

/// <summary>
/// The interface also requires IApiAccessor's members of any implementation.
/// </summary>
public interface IAccountTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
{
    /// <summary>
    /// id is a required string and ifMatch an optional one; put is the only other member that takes
    /// ifMatch.
    /// </summary>
    void DeleteAccountTypeDescriptorById(string id, string ifMatch = null);
    /// <summary>
    /// This is typed ApiResponse&lt;Object&gt; since the plain delete returns nothing.
    /// </summary>
    MelbeLix.Sdk.Client.ApiResponse<Object> DeleteAccountTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
    /// <summary>
    /// This lacks the accountTypeDescriptorId filter that the list query has, which moves
    /// snapshotIdentifier from the seventh positional slot there to the sixth here.
    /// </summary>
    List<TrackedChangesRalvoBexAccountTypeDescriptorDelete> DeletesAccountTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAccountTypeDescriptorDelete>> DeletesAccountTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// The accountTypeDescriptorId filter is int?, while by-id reads take a string id. All seven
    /// parameters default to null, so any subset can be given by name.
    /// </summary>
    List<RalvoBexAccountTypeDescriptor> GetAccountTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountTypeDescriptorId = null, string snapshotIdentifier = null);
    MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexAccountTypeDescriptor>> GetAccountTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountTypeDescriptorId = null, string snapshotIdentifier = null);
    /// <summary>
    /// ifNoneMatch exists only on the by-id reads.
    /// </summary>
    RalvoBexAccountTypeDescriptor GetAccountTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    MelbeLix.Sdk.Client.ApiResponse<RalvoBexAccountTypeDescriptor> GetAccountTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    /// <summary>
    /// The parameters match the deletions feed exactly; only the element type of the returned list
    /// changes.
    /// </summary>
    List<TrackedChangesRalvoBexAccountTypeDescriptorKeyChange> KeyChangesAccountTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAccountTypeDescriptorKeyChange>> KeyChangesAccountTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Create takes the body only, with no id or ifMatch.
    /// </summary>
    void PostAccountTypeDescriptor(RalvoBexAccountTypeDescriptor accountTypeDescriptor);
    MelbeLix.Sdk.Client.ApiResponse<Object> PostAccountTypeDescriptorWithHttpInfo(RalvoBexAccountTypeDescriptor accountTypeDescriptor);
    /// <summary>
    /// The order is id, body, then ifMatch; id and ifMatch share the string type, so a positional
    /// mix-up would not be caught by the compiler.
    /// </summary>
    void PutAccountTypeDescriptor(string id, RalvoBexAccountTypeDescriptor accountTypeDescriptor, string ifMatch = null);
    MelbeLix.Sdk.Client.ApiResponse<Object> PutAccountTypeDescriptorWithHttpInfo(string id, RalvoBexAccountTypeDescriptor accountTypeDescriptor, string ifMatch = null);
    /// <summary>
    /// The async members repeat the sync ones one for one with the same parameters and defaults,
    /// returning Task or Task&lt;T&gt;, and take no cancellation token.
    /// </summary>
    Task DeleteAccountTypeDescriptorByIdAsync(string id, string ifMatch = null);
    Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteAccountTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
    /// <summary>
    /// The sixth-position snapshotIdentifier caveat from the sync deletions feed holds here too.
    /// </summary>
    Task<List<TrackedChangesRalvoBexAccountTypeDescriptorDelete>> DeletesAccountTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAccountTypeDescriptorDelete>>> DeletesAccountTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    Task<List<RalvoBexAccountTypeDescriptor>> GetAccountTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountTypeDescriptorId = null, string snapshotIdentifier = null);
    Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexAccountTypeDescriptor>>> GetAccountTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountTypeDescriptorId = null, string snapshotIdentifier = null);
    Task<RalvoBexAccountTypeDescriptor> GetAccountTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexAccountTypeDescriptor>> GetAccountTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    Task<List<TrackedChangesRalvoBexAccountTypeDescriptorKeyChange>> KeyChangesAccountTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAccountTypeDescriptorKeyChange>>> KeyChangesAccountTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    Task PostAccountTypeDescriptorAsync(RalvoBexAccountTypeDescriptor accountTypeDescriptor);
    Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostAccountTypeDescriptorAsyncWithHttpInfo(RalvoBexAccountTypeDescriptor accountTypeDescriptor);
    /// <summary>
    /// This keeps the id, body, ifMatch order of the sync put.
    /// </summary>
    Task PutAccountTypeDescriptorAsync(string id, RalvoBexAccountTypeDescriptor accountTypeDescriptor, string ifMatch = null);
    Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutAccountTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexAccountTypeDescriptor accountTypeDescriptor, string ifMatch = null);
}
