/*
 * Lays out the client operations for RalvoBexProviderProfitabilityDescriptor: a delete keyed by
 * string id, two list reads (Deletes and Get) taking paging and change-version bounds, a single
 * read by id, a create (Post) and a replace (Put). The synchronous region lists the blocking
 * calls, and the asynchronous region lists their Task-returning twins in the same order, so
 * members at the same position in both regions belong together. Being an interface, it carries no
 * data, and implementations decide how the arguments are used.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.v3.Models.Descriptors;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{

  /// <summary>
  /// Implementers must provide all twenty-four members plus whatever IApiAccessor requires; leaving
  /// one out fails compilation.
  /// </summary>
  public interface IProviderProfitabilityDescriptorsApi : IApiAccessor
  {
    #region Synchronous Operations

    void DeleteProviderProfitabilityDescriptorById (string id, string ifMatch = null);

    ApiResponse<Object> DeleteProviderProfitabilityDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

    /// <summary>
    /// Returns a list of descriptor models rather than void like the single delete, and it takes no
    /// totalCount or id filter, unlike the Get list below.
    /// </summary>
    List<RalvoBexProviderProfitabilityDescriptor> DeletesProviderProfitabilityDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

    ApiResponse<List<RalvoBexProviderProfitabilityDescriptor>> DeletesProviderProfitabilityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

    /// <summary>
    /// Six optional parameters of mixed types; named arguments such as limit: 50 keep calls correct
    /// if the list changes, since positional calls depend on this exact order.
    /// </summary>
    List<RalvoBexProviderProfitabilityDescriptor> GetProviderProfitabilityDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerProfitabilityDescriptorId = null);

    ApiResponse<List<RalvoBexProviderProfitabilityDescriptor>> GetProviderProfitabilityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerProfitabilityDescriptorId = null);

    /// <summary>
    /// id is a string and ifNoneMatch is optional, so GetProviderProfitabilityDescriptorsById(id)
    /// passes ifNoneMatch as null.
    /// </summary>
    RalvoBexProviderProfitabilityDescriptor GetProviderProfitabilityDescriptorsById (string id, string ifNoneMatch = null);

    ApiResponse<RalvoBexProviderProfitabilityDescriptor> GetProviderProfitabilityDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);

    void PostProviderProfitabilityDescriptor (RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor);

    ApiResponse<Object> PostProviderProfitabilityDescriptorWithHttpInfo (RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor);

    /// <summary>
    /// The model is a required second argument; only ifMatch may be left out.
    /// </summary>
    void PutProviderProfitabilityDescriptor (string id, RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor, string ifMatch = null);

    ApiResponse<Object> PutProviderProfitabilityDescriptorWithHttpInfo (string id, RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor, string ifMatch = null);

    #endregion Synchronous Operations

    #region Asynchronous Operations

    Task DeleteProviderProfitabilityDescriptorByIdAsync (string id, string ifMatch = null);

    Task<ApiResponse<Object>> DeleteProviderProfitabilityDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

    /// <summary>
    /// Task&lt;List&lt;...&gt;&gt; means the list is available only after the await; the parameters
    /// match the sync form one for one.
    /// </summary>
    Task<List<RalvoBexProviderProfitabilityDescriptor>> DeletesProviderProfitabilityDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

    Task<ApiResponse<List<RalvoBexProviderProfitabilityDescriptor>>> DeletesProviderProfitabilityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

    Task<List<RalvoBexProviderProfitabilityDescriptor>> GetProviderProfitabilityDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerProfitabilityDescriptorId = null);

    Task<ApiResponse<List<RalvoBexProviderProfitabilityDescriptor>>> GetProviderProfitabilityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerProfitabilityDescriptorId = null);

    Task<RalvoBexProviderProfitabilityDescriptor> GetProviderProfitabilityDescriptorsByIdAsync (string id, string ifNoneMatch = null);

    Task<ApiResponse<RalvoBexProviderProfitabilityDescriptor>> GetProviderProfitabilityDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);

    Task PostProviderProfitabilityDescriptorAsync (RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor);

    Task<ApiResponse<Object>> PostProviderProfitabilityDescriptorAsyncWithHttpInfo (RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor);

    Task PutProviderProfitabilityDescriptorAsync (string id, RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor, string ifMatch = null);

    /// <summary>
    /// Last member of the async region, pairing with PutProviderProfitabilityDescriptorWithHttpInfo
    /// at the end of the sync region with the same three parameters.
    /// </summary>
    Task<ApiResponse<Object>> PutProviderProfitabilityDescriptorAsyncWithHttpInfo (string id, RalvoBexProviderProfitabilityDescriptor providerProfitabilityDescriptor, string ifMatch = null);

    #endregion Asynchronous Operations
  }
}
