/*
 * Declares how callers manage RalvoBexAbsenceEventCategoryDescriptor resources: create with Post,
 * replace with Put, remove with Delete, and read either as a list or by string id. Two further
 * reads return tracked-change records, one for deleted items and one for key changes. Each of
 * these seven operations appears four times: blocking with a bare result, blocking WithHttpInfo
 * returning ApiResponse, and Task versions of both. Every optional parameter defaults to null, so
 * callers pass only the ones they need, by name.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
  /// <summary>
  /// Because the interface extends IApiAccessor, any implementation can be used wherever that
  /// contract is expected.
  /// </summary>
  public interface IAbsenceEventCategoryDescriptorsApi : IApiAccessor
  {
    /// <summary>
    /// Removes one descriptor by its string id, with ifMatch optional. The blocking form returns
    /// nothing, so call the WithHttpInfo variant below when the ApiResponse&lt;Object&gt; wrapper
    /// is needed.
    /// </summary>
    void DeleteAbsenceEventCategoryDescriptorById (string id, string ifMatch = null);
    ApiResponse<Object> DeleteAbsenceEventCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
    /// <summary>
    /// Lists deletion records, not descriptors. It takes the paging and change-version parameters
    /// but has no descriptor id filter, unlike GetAbsenceEventCategoryDescriptors.
    /// </summary>
    List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete> DeletesAbsenceEventCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>> DeletesAbsenceEventCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// This is the only list read that filters by absenceEventCategoryDescriptorId, an int? that is
    /// a different parameter from the string id used by the ById, Put and Delete calls.
    /// </summary>
    List<RalvoBexAbsenceEventCategoryDescriptor> GetAbsenceEventCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? absenceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
    ApiResponse<List<RalvoBexAbsenceEventCategoryDescriptor>> GetAbsenceEventCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? absenceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
    /// <summary>
    /// Takes ifNoneMatch where the write calls take ifMatch, and it accepts the same
    /// snapshotIdentifier parameter as the list reads.
    /// </summary>
    RalvoBexAbsenceEventCategoryDescriptor GetAbsenceEventCategoryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    ApiResponse<RalvoBexAbsenceEventCategoryDescriptor> GetAbsenceEventCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    /// <summary>
    /// Returns key-change records with exactly the parameter set of the deletes listing;
    /// minChangeVersion and maxChangeVersion are long?, while offset and limit are int?.
    /// </summary>
    List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange> KeyChangesAbsenceEventCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>> KeyChangesAbsenceEventCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Post takes only the model, with no id, ifMatch or snapshotIdentifier. Put needs the string
    /// id plus the model.
    /// </summary>
    void PostAbsenceEventCategoryDescriptor (RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor);
    ApiResponse<Object> PostAbsenceEventCategoryDescriptorWithHttpInfo (RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor);
    void PutAbsenceEventCategoryDescriptor (string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null);
    ApiResponse<Object> PutAbsenceEventCategoryDescriptorWithHttpInfo (string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null);
    /// <summary>
    /// The Task counterpart of the blocking delete completes with no value; its WithHttpInfo twin
    /// yields ApiResponse&lt;Object&gt;.
    /// </summary>
    Task DeleteAbsenceEventCategoryDescriptorByIdAsync (string id, string ifMatch = null);
    Task<ApiResponse<Object>> DeleteAbsenceEventCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
    /// <summary>
    /// The async members keep the exact parameter lists and null defaults of their blocking twins,
    /// so switching a call site between the two needs no argument changes.
    /// </summary>
    Task<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>> DeletesAbsenceEventCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    Task<ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>>> DeletesAbsenceEventCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    Task<List<RalvoBexAbsenceEventCategoryDescriptor>> GetAbsenceEventCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? absenceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
    Task<ApiResponse<List<RalvoBexAbsenceEventCategoryDescriptor>>> GetAbsenceEventCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? absenceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
    Task<RalvoBexAbsenceEventCategoryDescriptor> GetAbsenceEventCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    Task<ApiResponse<RalvoBexAbsenceEventCategoryDescriptor>> GetAbsenceEventCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    Task<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>> KeyChangesAbsenceEventCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    Task<ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>>> KeyChangesAbsenceEventCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Awaiting this plain Task gives no result; use the WithHttpInfo form to get the
    /// ApiResponse&lt;Object&gt;.
    /// </summary>
    Task PostAbsenceEventCategoryDescriptorAsync (RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor);
    Task<ApiResponse<Object>> PostAbsenceEventCategoryDescriptorAsyncWithHttpInfo (RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor);
    Task PutAbsenceEventCategoryDescriptorAsync (string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null);
    Task<ApiResponse<Object>> PutAbsenceEventCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null);
  }
}
