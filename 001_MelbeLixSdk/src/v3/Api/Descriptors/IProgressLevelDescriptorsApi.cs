/*
 * Declares the contract for handling RalvoBexProgressLevelDescriptor records through a client. It
 * covers removing one by string id, reading lists through the Deletes and Get methods with offset,
 * limit and change-version bounds, reading one by id, creating with Post and replacing with Put.
 * Each of these six operations comes in four forms, plain or WithHttpInfo and blocking or
 * Task-based, and the four share one parameter list. The interface holds no state, so a signature
 * change must be repeated in all four forms and in every implementation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.v3.Models.Descriptors;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{

  /// <summary>
  /// Extends IApiAccessor, so an implementation must meet that contract too; on top of it this
  /// interface adds twenty-four methods.
  /// </summary>
  public interface IProgressLevelDescriptorsApi : IApiAccessor
  {
    #region Synchronous Operations

    /// <summary>
    /// C# takes optional defaults from the static type at the call site, so a caller holding this
    /// interface passes null for an omitted ifMatch whatever default an implementing class
    /// declares.
    /// </summary>
    void DeleteProgressLevelDescriptorById (string id, string ifMatch = null);

    ApiResponse<Object> DeleteProgressLevelDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

    /// <summary>
    /// All four parameters are int?, so reordering them would still compile but would rebind
    /// positional calls; today DeletesProgressLevelDescriptors(0, 25) sets offset 0 and limit 25.
    /// </summary>
    List<RalvoBexProgressLevelDescriptor> DeletesProgressLevelDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

    ApiResponse<List<RalvoBexProgressLevelDescriptor>> DeletesProgressLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

    /// <summary>
    /// The progressLevelDescriptorId filter is an int?, while the by-id methods take a string id,
    /// so the two values cannot be passed for one another.
    /// </summary>
    List<RalvoBexProgressLevelDescriptor> GetProgressLevelDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? progressLevelDescriptorId = null);

    ApiResponse<List<RalvoBexProgressLevelDescriptor>> GetProgressLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? progressLevelDescriptorId = null);

    RalvoBexProgressLevelDescriptor GetProgressLevelDescriptorsById (string id, string ifNoneMatch = null);

    ApiResponse<RalvoBexProgressLevelDescriptor> GetProgressLevelDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);

    void PostProgressLevelDescriptor (RalvoBexProgressLevelDescriptor progressLevelDescriptor);

    ApiResponse<Object> PostProgressLevelDescriptorWithHttpInfo (RalvoBexProgressLevelDescriptor progressLevelDescriptor);

    void PutProgressLevelDescriptor (string id, RalvoBexProgressLevelDescriptor progressLevelDescriptor, string ifMatch = null);

    ApiResponse<Object> PutProgressLevelDescriptorWithHttpInfo (string id, RalvoBexProgressLevelDescriptor progressLevelDescriptor, string ifMatch = null);

    #endregion Synchronous Operations

    #region Asynchronous Operations

    /// <summary>
    /// Async forms take exactly the sync parameters and no CancellationToken, so a call cannot be
    /// cancelled through this interface.
    /// </summary>
    Task DeleteProgressLevelDescriptorByIdAsync (string id, string ifMatch = null);

    Task<ApiResponse<Object>> DeleteProgressLevelDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

    Task<List<RalvoBexProgressLevelDescriptor>> DeletesProgressLevelDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

    Task<ApiResponse<List<RalvoBexProgressLevelDescriptor>>> DeletesProgressLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

    Task<List<RalvoBexProgressLevelDescriptor>> GetProgressLevelDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? progressLevelDescriptorId = null);

    Task<ApiResponse<List<RalvoBexProgressLevelDescriptor>>> GetProgressLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? progressLevelDescriptorId = null);

    Task<RalvoBexProgressLevelDescriptor> GetProgressLevelDescriptorsByIdAsync (string id, string ifNoneMatch = null);

    Task<ApiResponse<RalvoBexProgressLevelDescriptor>> GetProgressLevelDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);

    Task PostProgressLevelDescriptorAsync (RalvoBexProgressLevelDescriptor progressLevelDescriptor);

    Task<ApiResponse<Object>> PostProgressLevelDescriptorAsyncWithHttpInfo (RalvoBexProgressLevelDescriptor progressLevelDescriptor);

    Task PutProgressLevelDescriptorAsync (string id, RalvoBexProgressLevelDescriptor progressLevelDescriptor, string ifMatch = null);

    Task<ApiResponse<Object>> PutProgressLevelDescriptorAsyncWithHttpInfo (string id, RalvoBexProgressLevelDescriptor progressLevelDescriptor, string ifMatch = null);

    #endregion Asynchronous Operations
  }
}
