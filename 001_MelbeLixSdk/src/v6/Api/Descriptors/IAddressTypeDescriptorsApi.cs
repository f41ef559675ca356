/*
 * Declares the client contract for address type descriptors. Operations cover list and by-id
 * reads, delete and key-change record feeds, and create, replace and delete-by-id. Each operation
 * has a plain blocking form, a WithHttpInfo blocking form returning ApiResponse, and async
 * versions of both returning Task. Optional arguments default to null through nullable types, so
 * unset paging or version bounds stay distinct from zero.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
  /// <summary>
  /// Inherits IApiAccessor, and declares 14 blocking and 14 async members.
  /// </summary>
  public interface IAddressTypeDescriptorsApi : IApiAccessor
  {
    /// <summary>
    /// Void delete by string id, with an optional ifMatch.
    /// </summary>
    void DeleteAddressTypeDescriptorById(string id, string ifMatch = null);

    ApiResponse<object> DeleteAddressTypeDescriptorByIdWithHttpInfo(
      string id,
      string ifMatch = null);

    /// <summary>
    /// Lists TrackedChanges delete records. The long? change-version bounds can be supplied
    /// independently of each other or left out.
    /// </summary>
    List<TrackedChangesRalvoBexAddressTypeDescriptorDelete> DeletesAddressTypeDescriptors(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    ApiResponse<List<TrackedChangesRalvoBexAddressTypeDescriptorDelete>> DeletesAddressTypeDescriptorsWithHttpInfo(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// Only this list read, and its three other forms, accepts addressTypeDescriptorId. That filter
    /// is an int? placed before snapshotIdentifier.
    /// </summary>
    List<RalvoBexAddressTypeDescriptor> GetAddressTypeDescriptors(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      int? addressTypeDescriptorId = null,
      string snapshotIdentifier = null);

    ApiResponse<List<RalvoBexAddressTypeDescriptor>> GetAddressTypeDescriptorsWithHttpInfo(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      int? addressTypeDescriptorId = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// Reads one address type descriptor by a required string id. ifNoneMatch and
    /// snapshotIdentifier may be omitted.
    /// </summary>
    RalvoBexAddressTypeDescriptor GetAddressTypeDescriptorsById(
      string id,
      string ifNoneMatch = null,
      string snapshotIdentifier = null);

    ApiResponse<RalvoBexAddressTypeDescriptor> GetAddressTypeDescriptorsByIdWithHttpInfo(
      string id,
      string ifNoneMatch = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// Same six parameters as the Deletes feed; the elements are key-change records.
    /// </summary>
    List<TrackedChangesRalvoBexAddressTypeDescriptorKeyChange> KeyChangesAddressTypeDescriptors(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    ApiResponse<List<TrackedChangesRalvoBexAddressTypeDescriptorKeyChange>> KeyChangesAddressTypeDescriptorsWithHttpInfo(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// Takes only the body; there is no id argument on creation.
    /// </summary>
    void PostAddressTypeDescriptor(RalvoBexAddressTypeDescriptor addressTypeDescriptor);

    ApiResponse<object> PostAddressTypeDescriptorWithHttpInfo(
      RalvoBexAddressTypeDescriptor addressTypeDescriptor);

    /// <summary>
    /// Replacement takes the id separately from the body, plus an optional ifMatch.
    /// </summary>
    void PutAddressTypeDescriptor(
      string id,
      RalvoBexAddressTypeDescriptor addressTypeDescriptor,
      string ifMatch = null);

    ApiResponse<object> PutAddressTypeDescriptorWithHttpInfo(
      string id,
      RalvoBexAddressTypeDescriptor addressTypeDescriptor,
      string ifMatch = null);

    /// <summary>
    /// The async half repeats every blocking member with Async in its name. void becomes Task and T
    /// becomes Task&lt;T&gt;.
    /// </summary>
    Task DeleteAddressTypeDescriptorByIdAsync(string id, string ifMatch = null);

    Task<ApiResponse<object>> DeleteAddressTypeDescriptorByIdAsyncWithHttpInfo(
      string id,
      string ifMatch = null);

    Task<List<TrackedChangesRalvoBexAddressTypeDescriptorDelete>> DeletesAddressTypeDescriptorsAsync(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    Task<ApiResponse<List<TrackedChangesRalvoBexAddressTypeDescriptorDelete>>> DeletesAddressTypeDescriptorsAsyncWithHttpInfo(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// Keeps the addressTypeDescriptorId filter in the same slot as the blocking list read.
    /// </summary>
    Task<List<RalvoBexAddressTypeDescriptor>> GetAddressTypeDescriptorsAsync(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      int? addressTypeDescriptorId = null,
      string snapshotIdentifier = null);

    Task<ApiResponse<List<RalvoBexAddressTypeDescriptor>>> GetAddressTypeDescriptorsAsyncWithHttpInfo(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      int? addressTypeDescriptorId = null,
      string snapshotIdentifier = null);

    Task<RalvoBexAddressTypeDescriptor> GetAddressTypeDescriptorsByIdAsync(
      string id,
      string ifNoneMatch = null,
      string snapshotIdentifier = null);

    Task<ApiResponse<RalvoBexAddressTypeDescriptor>> GetAddressTypeDescriptorsByIdAsyncWithHttpInfo(
      string id,
      string ifNoneMatch = null,
      string snapshotIdentifier = null);

    Task<List<TrackedChangesRalvoBexAddressTypeDescriptorKeyChange>> KeyChangesAddressTypeDescriptorsAsync(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    Task<ApiResponse<List<TrackedChangesRalvoBexAddressTypeDescriptorKeyChange>>> KeyChangesAddressTypeDescriptorsAsyncWithHttpInfo(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// Bare Task result, mirroring the void blocking Post.
    /// </summary>
    Task PostAddressTypeDescriptorAsync(
      RalvoBexAddressTypeDescriptor addressTypeDescriptor);

    Task<ApiResponse<object>> PostAddressTypeDescriptorAsyncWithHttpInfo(
      RalvoBexAddressTypeDescriptor addressTypeDescriptor);

    Task PutAddressTypeDescriptorAsync(
      string id,
      RalvoBexAddressTypeDescriptor addressTypeDescriptor,
      string ifMatch = null);

    /// <summary>
    /// Final member: async WithHttpInfo Put, returning Task&lt;ApiResponse&lt;object&gt;&gt; for
    /// the same id, body and optional ifMatch.
    /// </summary>
    Task<ApiResponse<object>> PutAddressTypeDescriptorAsyncWithHttpInfo(
      string id,
      RalvoBexAddressTypeDescriptor addressTypeDescriptor,
      string ifMatch = null);
  }
}
