/*
 * Fixes the signatures a client must offer for RalvoBexProviderCategoryDescriptor records, in the
 * same six-operation, four-form shape as IProgressLevelDescriptorsApi: delete by string id, list
 * through Deletes and Get, read by id, Post a new model and Put one under an id. Plain forms hand
 * back the model, a list of it, or nothing, and WithHttpInfo forms wrap the same result in
 * ApiResponse. Every optional argument defaults to null, so a call that names only the required
 * arguments passes each optional one as null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.v3.Models.Descriptors;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{

  /// <summary>
  /// Because it extends IApiAccessor, any variable of this type also exposes the IApiAccessor
  /// members.
  /// </summary>
  public interface IProviderCategoryDescriptorsApi : IApiAccessor
  {
    #region Synchronous Operations

    void DeleteProviderCategoryDescriptorById (string id, string ifMatch = null);

    /// <summary>
    /// Returns ApiResponse&lt;Object&gt; because the plain delete returns void, so there is no
    /// model to carry.
    /// </summary>
    ApiResponse<Object> DeleteProviderCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

    List<RalvoBexProviderCategoryDescriptor> DeletesProviderCategoryDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

    ApiResponse<List<RalvoBexProviderCategoryDescriptor>> DeletesProviderCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

    /// <summary>
    /// totalCount is a bool? rather than bool, so omitting it passes null, which is distinct from
    /// passing false.
    /// </summary>
    List<RalvoBexProviderCategoryDescriptor> GetProviderCategoryDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerCategoryDescriptorId = null);

    ApiResponse<List<RalvoBexProviderCategoryDescriptor>> GetProviderCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerCategoryDescriptorId = null);

    RalvoBexProviderCategoryDescriptor GetProviderCategoryDescriptorsById (string id, string ifNoneMatch = null);

    ApiResponse<RalvoBexProviderCategoryDescriptor> GetProviderCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);

    void PostProviderCategoryDescriptor (RalvoBexProviderCategoryDescriptor providerCategoryDescriptor);

    ApiResponse<Object> PostProviderCategoryDescriptorWithHttpInfo (RalvoBexProviderCategoryDescriptor providerCategoryDescriptor);

    /// <summary>
    /// Put needs both the string id and the model, and ifMatch is last and optional, so
    /// PutProviderCategoryDescriptor(id, model) is a valid call with ifMatch null.
    /// </summary>
    void PutProviderCategoryDescriptor (string id, RalvoBexProviderCategoryDescriptor providerCategoryDescriptor, string ifMatch = null);

    ApiResponse<Object> PutProviderCategoryDescriptorWithHttpInfo (string id, RalvoBexProviderCategoryDescriptor providerCategoryDescriptor, string ifMatch = null);

    #endregion Synchronous Operations

    #region Asynchronous Operations

    /// <summary>
    /// Returns a bare Task, the async twin of the void method, so awaiting it signals completion
    /// only and yields no value.
    /// </summary>
    Task DeleteProviderCategoryDescriptorByIdAsync (string id, string ifMatch = null);

    Task<ApiResponse<Object>> DeleteProviderCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

    Task<List<RalvoBexProviderCategoryDescriptor>> DeletesProviderCategoryDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

    Task<ApiResponse<List<RalvoBexProviderCategoryDescriptor>>> DeletesProviderCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

    Task<List<RalvoBexProviderCategoryDescriptor>> GetProviderCategoryDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerCategoryDescriptorId = null);

    Task<ApiResponse<List<RalvoBexProviderCategoryDescriptor>>> GetProviderCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerCategoryDescriptorId = null);

    Task<RalvoBexProviderCategoryDescriptor> GetProviderCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null);

    /// <summary>
    /// Wraps the single model in ApiResponse inside a Task, so callers await first and then read
    /// the model out of the wrapper.
    /// </summary>
    Task<ApiResponse<RalvoBexProviderCategoryDescriptor>> GetProviderCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);

    Task PostProviderCategoryDescriptorAsync (RalvoBexProviderCategoryDescriptor providerCategoryDescriptor);

    Task<ApiResponse<Object>> PostProviderCategoryDescriptorAsyncWithHttpInfo (RalvoBexProviderCategoryDescriptor providerCategoryDescriptor);

    Task PutProviderCategoryDescriptorAsync (string id, RalvoBexProviderCategoryDescriptor providerCategoryDescriptor, string ifMatch = null);

    Task<ApiResponse<Object>> PutProviderCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexProviderCategoryDescriptor providerCategoryDescriptor, string ifMatch = null);

    #endregion Asynchronous Operations
  }
}
