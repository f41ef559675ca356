/*
 * Declares the client contract for achievement category descriptors: list reads, reads by id,
 * feeds of deleted and key-changed records, and create, replace and delete calls. Each operation
 * comes in four forms. Two block: one returns just the payload and a WithHttpInfo form returns it
 * wrapped in ApiResponse. The other two are Task-returning counterparts. Every optional parameter
 * defaults to null and uses a nullable type, so leaving an argument out is distinguishable from
 * passing zero or false.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
  /// <summary>
  /// Extends IApiAccessor, so an implementing class has to meet that contract as well as the 28
  /// members declared here, 14 blocking and 14 async.
  /// </summary>
  public interface IAchievementCategoryDescriptorsApi : IApiAccessor
  {
    /// <summary>
    /// Declared void, so a caller gets no response data back from it; the WithHttpInfo form just
    /// below carries the same arguments and returns an ApiResponse&lt;object&gt;.
    /// </summary>
    void DeleteAchievementCategoryDescriptorById(string id, string ifMatch = null);

    ApiResponse<object> DeleteAchievementCategoryDescriptorByIdWithHttpInfo(
      string id,
      string ifMatch = null);

    /// <summary>
    /// All six parameters are optional and nullable. The result holds TrackedChanges delete
    /// records, a different element type from the descriptors returned by the list read.
    /// </summary>
    List<TrackedChangesRalvoBexAchievementCategoryDescriptorDelete> DeletesAchievementCategoryDescriptors(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// Same arguments as DeletesAchievementCategoryDescriptors. The list comes back inside
    /// ApiResponse rather than bare.
    /// </summary>
    ApiResponse<List<TrackedChangesRalvoBexAchievementCategoryDescriptorDelete>> DeletesAchievementCategoryDescriptorsWithHttpInfo(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// Differs from the Deletes and KeyChanges feeds by one extra filter,
    /// achievementCategoryDescriptorId. That filter is an int?, while the by-id reads take the id
    /// as a string.
    /// </summary>
    List<RalvoBexAchievementCategoryDescriptor> GetAchievementCategoryDescriptors(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      int? achievementCategoryDescriptorId = null,
      string snapshotIdentifier = null);

    ApiResponse<List<RalvoBexAchievementCategoryDescriptor>> GetAchievementCategoryDescriptorsWithHttpInfo(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      int? achievementCategoryDescriptorId = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// Reads one descriptor by its string id. ifNoneMatch appears only on the by-id reads, and
    /// ifMatch only on Delete and Put.
    /// </summary>
    RalvoBexAchievementCategoryDescriptor GetAchievementCategoryDescriptorsById(
      string id,
      string ifNoneMatch = null,
      string snapshotIdentifier = null);

    ApiResponse<RalvoBexAchievementCategoryDescriptor> GetAchievementCategoryDescriptorsByIdWithHttpInfo(
      string id,
      string ifNoneMatch = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// Takes exactly the six parameters of the Deletes feed but yields key-change records instead
    /// of delete records.
    /// </summary>
    List<TrackedChangesRalvoBexAchievementCategoryDescriptorKeyChange> KeyChangesAchievementCategoryDescriptors(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    ApiResponse<List<TrackedChangesRalvoBexAchievementCategoryDescriptorKeyChange>> KeyChangesAchievementCategoryDescriptorsWithHttpInfo(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// Post takes only the descriptor body and no id. Put, by contrast, needs both an id and the
    /// body.
    /// </summary>
    void PostAchievementCategoryDescriptor(
      RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor);

    ApiResponse<object> PostAchievementCategoryDescriptorWithHttpInfo(
      RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor);

    /// <summary>
    /// The id parameter is separate from the body, so the body object alone does not choose which
    /// resource is replaced. ifMatch is optional and defaults to null.
    /// </summary>
    void PutAchievementCategoryDescriptor(
      string id,
      RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor,
      string ifMatch = null);

    ApiResponse<object> PutAchievementCategoryDescriptorWithHttpInfo(
      string id,
      RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor,
      string ifMatch = null);

    /// <summary>
    /// The async half mirrors the blocking members one for one, with the same parameters and
    /// defaults. Where a blocking form returns T, the async form returns Task&lt;T&gt;, and a void
    /// form becomes a plain Task.
    /// </summary>
    Task DeleteAchievementCategoryDescriptorByIdAsync(string id, string ifMatch = null);

    Task<ApiResponse<object>> DeleteAchievementCategoryDescriptorByIdAsyncWithHttpInfo(
      string id,
      string ifMatch = null);

    Task<List<TrackedChangesRalvoBexAchievementCategoryDescriptorDelete>> DeletesAchievementCategoryDescriptorsAsync(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    Task<ApiResponse<List<TrackedChangesRalvoBexAchievementCategoryDescriptorDelete>>> DeletesAchievementCategoryDescriptorsAsyncWithHttpInfo(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// The async list read keeps the extra achievementCategoryDescriptorId filter in the same
    /// position, just before snapshotIdentifier.
    /// </summary>
    Task<List<RalvoBexAchievementCategoryDescriptor>> GetAchievementCategoryDescriptorsAsync(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      int? achievementCategoryDescriptorId = null,
      string snapshotIdentifier = null);

    Task<ApiResponse<List<RalvoBexAchievementCategoryDescriptor>>> GetAchievementCategoryDescriptorsAsyncWithHttpInfo(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      int? achievementCategoryDescriptorId = null,
      string snapshotIdentifier = null);

    Task<RalvoBexAchievementCategoryDescriptor> GetAchievementCategoryDescriptorsByIdAsync(
      string id,
      string ifNoneMatch = null,
      string snapshotIdentifier = null);

    Task<ApiResponse<RalvoBexAchievementCategoryDescriptor>> GetAchievementCategoryDescriptorsByIdAsyncWithHttpInfo(
      string id,
      string ifNoneMatch = null,
      string snapshotIdentifier = null);

    Task<List<TrackedChangesRalvoBexAchievementCategoryDescriptorKeyChange>> KeyChangesAchievementCategoryDescriptorsAsync(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    Task<ApiResponse<List<TrackedChangesRalvoBexAchievementCategoryDescriptorKeyChange>>> KeyChangesAchievementCategoryDescriptorsAsyncWithHttpInfo(
      int? offset = null,
      int? limit = null,
      long? minChangeVersion = null,
      long? maxChangeVersion = null,
      bool? totalCount = null,
      string snapshotIdentifier = null);

    /// <summary>
    /// Returns a bare Task with no result, matching the void blocking Post.
    /// </summary>
    Task PostAchievementCategoryDescriptorAsync(
      RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor);

    Task<ApiResponse<object>> PostAchievementCategoryDescriptorAsyncWithHttpInfo(
      RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor);

    Task PutAchievementCategoryDescriptorAsync(
      string id,
      RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor,
      string ifMatch = null);

    /// <summary>
    /// Last member: the async form of PutAchievementCategoryDescriptorWithHttpInfo, with the same
    /// id, body and optional ifMatch arguments.
    /// </summary>
    Task<ApiResponse<object>> PutAchievementCategoryDescriptorAsyncWithHttpInfo(
      string id,
      RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor,
      string ifMatch = null);
  }
}
