/*
 * Specifies how callers reach RalvoBexProviderStatusDescriptor records: they can delete or read
 * one by string id, read lists through Deletes and Get with offset, limit and min and max change
 * versions, add through Post and replace through Put. Each operation is offered bare and
 * WithHttpInfo, and each of those comes both blocking and as a Task, so one logical change touches
 * four signatures. Among the list reads, only Get adds totalCount and the int?
 * providerStatusDescriptorId filter.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.v3.Models.Descriptors;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{

  /// <summary>
  /// Deriving from IApiAccessor lets code that holds only an IApiAccessor receive this API as well.
  /// </summary>
  public interface IProviderStatusDescriptorsApi : IApiAccessor
  {
    #region Synchronous Operations

    void DeleteProviderStatusDescriptorById (string id, string ifMatch = null);

    ApiResponse<Object> DeleteProviderStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

    List<RalvoBexProviderStatusDescriptor> DeletesProviderStatusDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

    ApiResponse<List<RalvoBexProviderStatusDescriptor>> DeletesProviderStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

    /// <summary>
    /// With every parameter optional, GetProviderStatusDescriptors() is a valid call that passes
    /// six nulls.
    /// </summary>
    List<RalvoBexProviderStatusDescriptor> GetProviderStatusDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerStatusDescriptorId = null);

    ApiResponse<List<RalvoBexProviderStatusDescriptor>> GetProviderStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerStatusDescriptorId = null);

    RalvoBexProviderStatusDescriptor GetProviderStatusDescriptorsById (string id, string ifNoneMatch = null);

    ApiResponse<RalvoBexProviderStatusDescriptor> GetProviderStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);

    /// <summary>
    /// Post returns void, so the plain form gives the caller no value back; the WithHttpInfo form
    /// below returns an ApiResponse instead.
    /// </summary>
    void PostProviderStatusDescriptor (RalvoBexProviderStatusDescriptor providerStatusDescriptor);

    ApiResponse<Object> PostProviderStatusDescriptorWithHttpInfo (RalvoBexProviderStatusDescriptor providerStatusDescriptor);

    /// <summary>
    /// Parameter order is id, then model, then ifMatch; the id is a string, unlike the int? filter
    /// on the Get list.
    /// </summary>
    void PutProviderStatusDescriptor (string id, RalvoBexProviderStatusDescriptor providerStatusDescriptor, string ifMatch = null);

    ApiResponse<Object> PutProviderStatusDescriptorWithHttpInfo (string id, RalvoBexProviderStatusDescriptor providerStatusDescriptor, string ifMatch = null);

    #endregion Synchronous Operations

    #region Asynchronous Operations

    Task DeleteProviderStatusDescriptorByIdAsync (string id, string ifMatch = null);

    Task<ApiResponse<Object>> DeleteProviderStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

    Task<List<RalvoBexProviderStatusDescriptor>> DeletesProviderStatusDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

    Task<ApiResponse<List<RalvoBexProviderStatusDescriptor>>> DeletesProviderStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

    /// <summary>
    /// Async list read with the same six nullable parameters and null defaults as the blocking one.
    /// </summary>
    Task<List<RalvoBexProviderStatusDescriptor>> GetProviderStatusDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerStatusDescriptorId = null);

    Task<ApiResponse<List<RalvoBexProviderStatusDescriptor>>> GetProviderStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? providerStatusDescriptorId = null);

    Task<RalvoBexProviderStatusDescriptor> GetProviderStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null);

    Task<ApiResponse<RalvoBexProviderStatusDescriptor>> GetProviderStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);

    Task PostProviderStatusDescriptorAsync (RalvoBexProviderStatusDescriptor providerStatusDescriptor);

    Task<ApiResponse<Object>> PostProviderStatusDescriptorAsyncWithHttpInfo (RalvoBexProviderStatusDescriptor providerStatusDescriptor);

    Task PutProviderStatusDescriptorAsync (string id, RalvoBexProviderStatusDescriptor providerStatusDescriptor, string ifMatch = null);

    /// <summary>
    /// Last of the twelve async members, the Task form of PutProviderStatusDescriptorWithHttpInfo
    /// with the same three parameters.
    /// </summary>
    Task<ApiResponse<Object>> PutProviderStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexProviderStatusDescriptor providerStatusDescriptor, string ifMatch = null);

    #endregion Asynchronous Operations
  }
}
