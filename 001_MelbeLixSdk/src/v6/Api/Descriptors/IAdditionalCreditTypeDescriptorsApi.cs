/*
 * Declares the client contract for additional credit type descriptors, with the same shape as the
 * other descriptor APIs. It covers list and by-id reads, delete and key-change feeds, and Post,
 * Put and delete-by-id. A void or bare-payload method is paired with a WithHttpInfo twin returning
 * ApiResponse, and each pair is repeated as a Task-returning async pair. Paging, change-version
 * range, total count and snapshot arguments are all nullable and optional. A caller may therefore
 * pass any subset by name.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
  /// <summary>
  /// Inherits IApiAccessor alongside its own 28 members.
  /// </summary>
  public interface IAdditionalCreditTypeDescriptorsApi : IApiAccessor
  {
    /// <summary>
    /// Delete takes a required string id and an optional ifMatch; nothing is returned.
    /// </summary>
    void DeleteAdditionalCreditTypeDescriptorById(string id, string ifMatch = null);

    ApiResponse<object> DeleteAdditionalCreditTypeDescriptorByIdWithHttpInfo(
      string id,
      string ifMatch = null);

    /// <summary>
    /// Returns TrackedChanges delete records for this descriptor type. offset and limit are int?,
    /// the change-version bounds are long?, and totalCount is bool?.
    /// </summary>
    List<TrackedChangesRalvoBexAdditionalCreditTypeDescriptorDelete> DeletesAdditionalCreditTypeDescriptors(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// Identical parameter list to the bare Deletes read; only the return is wrapped in
    /// ApiResponse.
    /// </summary>
    ApiResponse<List<TrackedChangesRalvoBexAdditionalCreditTypeDescriptorDelete>> DeletesAdditionalCreditTypeDescriptorsWithHttpInfo(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// The one read that also filters by additionalCreditTypeDescriptorId, an int?. It sits between
    /// totalCount and snapshotIdentifier, so callers passing arguments by position must account for
    /// it.
    /// </summary>
    List<RalvoBexAdditionalCreditTypeDescriptor> GetAdditionalCreditTypeDescriptors(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      int? additionalCreditTypeDescriptorId = null,
      string snapshotIdentifier = null);

    ApiResponse<List<RalvoBexAdditionalCreditTypeDescriptor>> GetAdditionalCreditTypeDescriptorsWithHttpInfo(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      int? additionalCreditTypeDescriptorId = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// Single-item read. The string id is required, while ifNoneMatch and snapshotIdentifier are
    /// optional.
    /// </summary>
    RalvoBexAdditionalCreditTypeDescriptor GetAdditionalCreditTypeDescriptorsById(
      string id,
      string ifNoneMatch = null,
      string snapshotIdentifier = null);

    ApiResponse<RalvoBexAdditionalCreditTypeDescriptor> GetAdditionalCreditTypeDescriptorsByIdWithHttpInfo(
      string id,
      string ifNoneMatch = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// Same six nullable parameters as DeletesAdditionalCreditTypeDescriptors. Elements are
    /// key-change records rather than delete records.
    /// </summary>
    List<TrackedChangesRalvoBexAdditionalCreditTypeDescriptorKeyChange> KeyChangesAdditionalCreditTypeDescriptors(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    ApiResponse<List<TrackedChangesRalvoBexAdditionalCreditTypeDescriptorKeyChange>> KeyChangesAdditionalCreditTypeDescriptorsWithHttpInfo(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// Creation takes no id argument, only the descriptor body.
    /// </summary>
    void PostAdditionalCreditTypeDescriptor(
      RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor);

    ApiResponse<object> PostAdditionalCreditTypeDescriptorWithHttpInfo(
      RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor);

    /// <summary>
    /// Replacement needs both the id and the body. ifMatch is the only optional argument.
    /// </summary>
    void PutAdditionalCreditTypeDescriptor(
      string id,
      RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor,
      string ifMatch = null);

    ApiResponse<object> PutAdditionalCreditTypeDescriptorWithHttpInfo(
      string id,
      RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor,
      string ifMatch = null);

    /// <summary>
    /// Start of the async half. Every member below matches a blocking member above in name plus
    /// Async and in parameters.
    /// </summary>
    Task DeleteAdditionalCreditTypeDescriptorByIdAsync(string id, string ifMatch = null);

    Task<ApiResponse<object>> DeleteAdditionalCreditTypeDescriptorByIdAsyncWithHttpInfo(
      string id,
      string ifMatch = null);

    Task<List<TrackedChangesRalvoBexAdditionalCreditTypeDescriptorDelete>> DeletesAdditionalCreditTypeDescriptorsAsync(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    Task<ApiResponse<List<TrackedChangesRalvoBexAdditionalCreditTypeDescriptorDelete>>> DeletesAdditionalCreditTypeDescriptorsAsyncWithHttpInfo(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// The async list read keeps the additionalCreditTypeDescriptorId filter, in the same position
    /// as its blocking form.
    /// </summary>
    Task<List<RalvoBexAdditionalCreditTypeDescriptor>> GetAdditionalCreditTypeDescriptorsAsync(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      int? additionalCreditTypeDescriptorId = null,
      string snapshotIdentifier = null);

    Task<ApiResponse<List<RalvoBexAdditionalCreditTypeDescriptor>>> GetAdditionalCreditTypeDescriptorsAsyncWithHttpInfo(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      int? additionalCreditTypeDescriptorId = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// Returns Task&lt;RalvoBexAdditionalCreditTypeDescriptor&gt;, the awaited form of the blocking
    /// by-id read.
    /// </summary>
    Task<RalvoBexAdditionalCreditTypeDescriptor> GetAdditionalCreditTypeDescriptorsByIdAsync(
      string id,
      string ifNoneMatch = null,
      string snapshotIdentifier = null);

    Task<ApiResponse<RalvoBexAdditionalCreditTypeDescriptor>> GetAdditionalCreditTypeDescriptorsByIdAsyncWithHttpInfo(
      string id,
      string ifNoneMatch = null,
      string snapshotIdentifier = null);

    Task<List<TrackedChangesRalvoBexAdditionalCreditTypeDescriptorKeyChange>> KeyChangesAdditionalCreditTypeDescriptorsAsync(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    Task<ApiResponse<List<TrackedChangesRalvoBexAdditionalCreditTypeDescriptorKeyChange>>> KeyChangesAdditionalCreditTypeDescriptorsAsyncWithHttpInfo(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// Returns a plain Task because the blocking Post is void.
    /// </summary>
    Task PostAdditionalCreditTypeDescriptorAsync(
      RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor);

    Task<ApiResponse<object>> PostAdditionalCreditTypeDescriptorAsyncWithHttpInfo(
      RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor);

    Task PutAdditionalCreditTypeDescriptorAsync(
      string id,
      RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor,
      string ifMatch = null);

    /// <summary>
    /// Final member: the async WithHttpInfo form of Put, yielding
    /// Task&lt;ApiResponse&lt;object&gt;&gt;.
    /// </summary>
    Task<ApiResponse<object>> PutAdditionalCreditTypeDescriptorAsyncWithHttpInfo(
      string id,
      RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor,
      string ifMatch = null);
  }
}
