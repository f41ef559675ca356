/*
 * Declares the same seven operations in four shapes as the absence event contract, here for
 * RalvoBexAcademicHonorCategoryDescriptor. Post, Put and Delete are the writes. Reads come as a
 * filtered list, a single item by string id, and two change feeds typed
 * TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete and
 * TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange. Each blocking call has a Task
 * twin with an identical parameter list, and every call also has a WithHttpInfo variant that
 * returns an ApiResponse wrapper instead of the bare result.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
  /// <summary>
  /// Extends IApiAccessor, so code that holds only that interface can still receive an
  /// implementation of this one.
  /// </summary>
  public interface IAcademicHonorCategoryDescriptorsApi : IApiAccessor
  {
    /// <summary>
    /// The target is identified by a string id, and ifMatch may be omitted. Because the method is
    /// void, the WithHttpInfo variant is the only way to get the ApiResponse&lt;Object&gt;.
    /// </summary>
    void DeleteAcademicHonorCategoryDescriptorById (string id, string ifMatch = null);
    ApiResponse<Object> DeleteAcademicHonorCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
    /// <summary>
    /// The deletes feed accepts offset, limit, minChangeVersion, maxChangeVersion, totalCount and
    /// snapshotIdentifier, all nullable and defaulting to null. It has no
    /// academicHonorCategoryDescriptorId filter.
    /// </summary>
    List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete> DeletesAcademicHonorCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>> DeletesAcademicHonorCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Adds an int? academicHonorCategoryDescriptorId filter to the feed parameters. This filter is
    /// separate from the string id that the ById, Put and Delete members take.
    /// </summary>
    List<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicHonorCategoryDescriptorId = null, string snapshotIdentifier = null);
    ApiResponse<List<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicHonorCategoryDescriptorId = null, string snapshotIdentifier = null);
    /// <summary>
    /// Reads one item by string id. The optional ifNoneMatch is only offered on reads, and ifMatch
    /// only on Put and Delete.
    /// </summary>
    RalvoBexAcademicHonorCategoryDescriptor GetAcademicHonorCategoryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    ApiResponse<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    /// <summary>
    /// The key-change feed shares its parameter list with the deletes feed, so the same offset,
    /// limit and change-version values can be passed to both.
    /// </summary>
    List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange> KeyChangesAcademicHonorCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>> KeyChangesAcademicHonorCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Post carries the model only; it has no id, ifMatch or snapshotIdentifier parameter.
    /// </summary>
    void PostAcademicHonorCategoryDescriptor (RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
    ApiResponse<Object> PostAcademicHonorCategoryDescriptorWithHttpInfo (RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
    /// <summary>
    /// Put needs both the string id and the full model; ifMatch is optional, as on Delete.
    /// </summary>
    void PutAcademicHonorCategoryDescriptor (string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null);
    ApiResponse<Object> PutAcademicHonorCategoryDescriptorWithHttpInfo (string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null);
    /// <summary>
    /// The async section repeats the blocking members in the same order with the same parameters,
    /// returning Task or Task&lt;T&gt; in place of void or T.
    /// </summary>
    Task DeleteAcademicHonorCategoryDescriptorByIdAsync (string id, string ifMatch = null);
    Task<ApiResponse<Object>> DeleteAcademicHonorCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
    Task<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>> DeletesAcademicHonorCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    Task<ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>>> DeletesAcademicHonorCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// Returns the list inside a Task; await it to get the same
    /// List&lt;RalvoBexAcademicHonorCategoryDescriptor&gt; that the blocking call returns.
    /// </summary>
    Task<List<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicHonorCategoryDescriptorId = null, string snapshotIdentifier = null);
    Task<ApiResponse<List<RalvoBexAcademicHonorCategoryDescriptor>>> GetAcademicHonorCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicHonorCategoryDescriptorId = null, string snapshotIdentifier = null);
    Task<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    Task<ApiResponse<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    Task<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>> KeyChangesAcademicHonorCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    Task<ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>>> KeyChangesAcademicHonorCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <summary>
    /// This plain Task completes with no value; its WithHttpInfo twin yields
    /// ApiResponse&lt;Object&gt;.
    /// </summary>
    Task PostAcademicHonorCategoryDescriptorAsync (RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
    Task<ApiResponse<Object>> PostAcademicHonorCategoryDescriptorAsyncWithHttpInfo (RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
    Task PutAcademicHonorCategoryDescriptorAsync (string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null);
    /// <summary>
    /// The last member is the Task form of Put with HTTP info, taking the same id, model and
    /// optional ifMatch as the blocking Put.
    /// </summary>
    Task<ApiResponse<Object>> PutAcademicHonorCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null);
  }
}
