/*
 * Describes the parent resource client as a partial interface over RalvoBexParent, with blocking
 * members in one block and awaitable members in a second block that the compiler joins to the
 * first. Each operation (delete by id, list deletes, list, get by id, post, put) has a plain form
 * and a WithHttpInfo form returning ApiResponse. Single-item calls key on a string id, and list
 * calls take nullable offset, limit and change-version bounds. Both blocks extend IApiAccessor,
 * and any class implementing IParentsApi must implement the members of both.
 */
using RestSharp;
using Polly;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
  public partial interface IParentsApi : IApiAccessor
  {
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    void DeleteParentById(string id, string ifMatch = null);
    
    /// <summary>
    /// Returns ApiResponse&lt;Object&gt; where DeleteParentById returns void. This gives the caller
    /// a wrapper to inspect while taking the same id and optional ifMatch, which defaults to null.
    /// </summary>
    ApiResponse<Object> DeleteParentByIdWithHttpInfo(string id, string ifMatch = null);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    List<RalvoBexParent> DeletesParents(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);
    
    /// <summary>
    /// Accepts only offset, limit and the min and max change-version bounds, all null unless given.
    /// This is a much narrower set than GetParentsWithHttpInfo.
    /// </summary>
    ApiResponse<List<RalvoBexParent>> DeletesParentsWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    List<RalvoBexParent> GetParents(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, string parentUniqueId = default, string personId = default, string sourceSystemDescriptor = default, string sexDescriptor = default, string firstName = default, string generationCodeSuffix = default, string id = default, string lastSurname = default, string loginId = default, string maidenName = default, string middleName = default, string personalTitlePrefix = default);
    
    /// <summary>
    /// Has seventeen optional parameters. After totalCount come twelve consecutive strings, from
    /// parentUniqueId through personalTitlePrefix. A positional call such as passing "A","B" into
    /// the sixth and seventh slots sets parentUniqueId and personId, and any reorder of these
    /// strings compiles unchanged. Named arguments keep callers correct.
    /// </summary>
    ApiResponse<List<RalvoBexParent>> GetParentsWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, string parentUniqueId = default, string personId = default, string sourceSystemDescriptor = default, string sexDescriptor = default, string firstName = default, string generationCodeSuffix = default, string id = default, string lastSurname = default, string loginId = default, string maidenName = default, string middleName = default, string personalTitlePrefix = default);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    RalvoBexParent GetParentsById(string id, string ifNoneMatch = null);
    
    /// <summary>
    /// Uses ifNoneMatch rather than ifMatch. It defaults to null, and the wrapper carries one
    /// RalvoBexParent rather than a list.
    /// </summary>
    ApiResponse<RalvoBexParent> GetParentsByIdWithHttpInfo(string id, string ifNoneMatch = null);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    void PostParent(RalvoBexParent parent);
    
    /// <summary>
    /// The body is the only argument; no id or precondition string is taken. The Object payload
    /// means the wrapper holds no typed parent.
    /// </summary>
    ApiResponse<Object> PostParentWithHttpInfo(RalvoBexParent parent);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    void PutParent(string id, RalvoBexParent parent, string ifMatch = null);
    
    /// <summary>
    /// Takes the id beside the model rather than reading it from the model. Optional values are
    /// bound from the declaration the call resolves to, so this ifMatch default is independent of
    /// the one on PutParent.
    /// </summary>
    ApiResponse<Object> PutParentWithHttpInfo(string id, RalvoBexParent parent, string ifMatch = null);
    
  }
}

namespace MelbeLix.Sdk.v3.Api.Resources
{
  public partial interface IParentsApi : IApiAccessor
  {
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task DeleteParentByIdAsync(string id, string ifMatch = null);
    
    /// <summary>
    /// This is the awaitable form of DeleteParentByIdWithHttpInfo, with matching parameters. Its
    /// own default for ifMatch must be kept in step by hand.
    /// </summary>
    Task<ApiResponse<Object>> DeleteParentByIdAsyncWithHttpInfo(string id, string ifMatch = null);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<List<RalvoBexParent>> DeletesParentsAsync(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);
    
    /// <summary>
    /// The awaitable form of DeletesParentsWithHttpInfo. It yields the same ApiResponse over a
    /// RalvoBexParent list and takes the same four null-by-default bounds.
    /// </summary>
    Task<ApiResponse<List<RalvoBexParent>>> DeletesParentsAsyncWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<List<RalvoBexParent>> GetParentsAsync(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, string parentUniqueId = default, string personId = default, string sourceSystemDescriptor = default, string sexDescriptor = default, string firstName = default, string generationCodeSuffix = default, string id = default, string lastSurname = default, string loginId = default, string maidenName = default, string middleName = default, string personalTitlePrefix = default);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<ApiResponse<List<RalvoBexParent>>> GetParentsAsyncWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, string parentUniqueId = default, string personId = default, string sourceSystemDescriptor = default, string sexDescriptor = default, string firstName = default, string generationCodeSuffix = default, string id = default, string lastSurname = default, string loginId = default, string maidenName = default, string middleName = default, string personalTitlePrefix = default);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<RalvoBexParent> GetParentsByIdAsync(string id, string ifNoneMatch = null);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<ApiResponse<RalvoBexParent>> GetParentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task PostParentAsync(RalvoBexParent parent);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<ApiResponse<Object>> PostParentAsyncWithHttpInfo(RalvoBexParent parent);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task PutParentAsync(string id, RalvoBexParent parent, string ifMatch = null);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<ApiResponse<Object>> PutParentAsyncWithHttpInfo(string id, RalvoBexParent parent, string ifMatch = null);
    
  }
}
