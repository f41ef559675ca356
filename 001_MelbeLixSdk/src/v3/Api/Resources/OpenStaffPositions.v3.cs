/*
 * Declares the client contract for the open staff position resource as one partial interface split
 * over two blocks in the same namespace: the first holds blocking calls, the second their
 * Task-returning twins. Every operation comes in a pair, a plain form that returns just the
 * payload or nothing, and a WithHttpInfo form that wraps the result in ApiResponse.
 * RalvoBexOpenStaffPosition goes in for Post and Put and comes out of the list and by-id reads,
 * while single-item calls take a string id. The compiler merges both blocks into one type
 * extending IApiAccessor, so an implementer must supply every member of both.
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
  public partial interface IOpenStaffPositionsApi : IApiAccessor
  {
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    void DeleteOpenStaffPositionById(string id, string ifMatch = null);
    
    /// <summary>
    /// Takes the same inputs as DeleteOpenStaffPositionById but returns ApiResponse&lt;Object&gt;,
    /// so the caller gets a response wrapper instead of nothing. ifMatch is optional and arrives as
    /// null when the caller leaves it out.
    /// </summary>
    ApiResponse<Object> DeleteOpenStaffPositionByIdWithHttpInfo(string id, string ifMatch = null);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    List<RalvoBexOpenStaffPosition> DeletesOpenStaffPositions(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);
    
    /// <summary>
    /// Takes only paging and change-version bounds, with no field filters, unlike
    /// GetOpenStaffPositions. All four are nullable and default to null, so a call with no
    /// arguments passes four nulls. Each list element is the full resource model.
    /// </summary>
    ApiResponse<List<RalvoBexOpenStaffPosition>> DeletesOpenStaffPositionsWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    List<RalvoBexOpenStaffPosition> GetOpenStaffPositions(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, string requisitionNumber = default, int? educationOrganizationId = default, string employmentStatusDescriptor = default, string postingResultDescriptor = default, string programAssignmentDescriptor = default, string staffClassificationDescriptor = default, DateTime? datePosted = default, DateTime? datePostingRemoved = default, string id = default, string positionTitle = default);
    
    /// <summary>
    /// Has fifteen optional parameters, each defaulting to null. A caller passing them by position
    /// depends on this exact order. Because the four descriptor strings sit side by side,
    /// reordering them would still compile while routing values to the wrong filter. Named
    /// arguments avoid that.
    /// </summary>
    ApiResponse<List<RalvoBexOpenStaffPosition>> GetOpenStaffPositionsWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, string requisitionNumber = default, int? educationOrganizationId = default, string employmentStatusDescriptor = default, string postingResultDescriptor = default, string programAssignmentDescriptor = default, string staffClassificationDescriptor = default, DateTime? datePosted = default, DateTime? datePostingRemoved = default, string id = default, string positionTitle = default);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    RalvoBexOpenStaffPosition GetOpenStaffPositionsById(string id, string ifNoneMatch = null);
    
    /// <summary>
    /// Takes ifNoneMatch, where the delete and put calls take ifMatch. It is optional and null by
    /// default. The wrapped payload is a single model, not a list.
    /// </summary>
    ApiResponse<RalvoBexOpenStaffPosition> GetOpenStaffPositionsByIdWithHttpInfo(string id, string ifNoneMatch = null);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    void PostOpenStaffPosition(RalvoBexOpenStaffPosition openStaffPosition);
    
    /// <summary>
    /// Takes only the model, with no id and no ifMatch, unlike PutOpenStaffPositionWithHttpInfo.
    /// The payload type is Object, so nothing typed comes back besides the wrapper.
    /// </summary>
    ApiResponse<Object> PostOpenStaffPositionWithHttpInfo(RalvoBexOpenStaffPosition openStaffPosition);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    void PutOpenStaffPosition(string id, RalvoBexOpenStaffPosition openStaffPosition, string ifMatch = null);
    
    /// <summary>
    /// The id and the model are separate arguments, and this signature does not require them to
    /// agree. C# takes optional values from the declaration a call binds to. Changing the ifMatch
    /// default here therefore affects only calls made through this interface type.
    /// </summary>
    ApiResponse<Object> PutOpenStaffPositionWithHttpInfo(string id, RalvoBexOpenStaffPosition openStaffPosition, string ifMatch = null);
    
  }
}

namespace MelbeLix.Sdk.v3.Api.Resources
{
  public partial interface IOpenStaffPositionsApi : IApiAccessor
  {
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task DeleteOpenStaffPositionByIdAsync(string id, string ifMatch = null);
    
    /// <summary>
    /// This is the Task-returning counterpart of DeleteOpenStaffPositionByIdWithHttpInfo, with
    /// identical parameters. Defaults are fixed separately in each declaration, so change both
    /// together.
    /// </summary>
    Task<ApiResponse<Object>> DeleteOpenStaffPositionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<List<RalvoBexOpenStaffPosition>> DeletesOpenStaffPositionsAsync(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);
    
    /// <summary>
    /// Mirrors the blocking DeletesOpenStaffPositionsWithHttpInfo. Awaiting it yields the same
    /// ApiResponse wrapping a model list, with the same four null-by-default bounds.
    /// </summary>
    Task<ApiResponse<List<RalvoBexOpenStaffPosition>>> DeletesOpenStaffPositionsAsyncWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<List<RalvoBexOpenStaffPosition>> GetOpenStaffPositionsAsync(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, string requisitionNumber = default, int? educationOrganizationId = default, string employmentStatusDescriptor = default, string postingResultDescriptor = default, string programAssignmentDescriptor = default, string staffClassificationDescriptor = default, DateTime? datePosted = default, DateTime? datePostingRemoved = default, string id = default, string positionTitle = default);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<ApiResponse<List<RalvoBexOpenStaffPosition>>> GetOpenStaffPositionsAsyncWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, string requisitionNumber = default, int? educationOrganizationId = default, string employmentStatusDescriptor = default, string postingResultDescriptor = default, string programAssignmentDescriptor = default, string staffClassificationDescriptor = default, DateTime? datePosted = default, DateTime? datePostingRemoved = default, string id = default, string positionTitle = default);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<RalvoBexOpenStaffPosition> GetOpenStaffPositionsByIdAsync(string id, string ifNoneMatch = null);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<ApiResponse<RalvoBexOpenStaffPosition>> GetOpenStaffPositionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task PostOpenStaffPositionAsync(RalvoBexOpenStaffPosition openStaffPosition);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<ApiResponse<Object>> PostOpenStaffPositionAsyncWithHttpInfo(RalvoBexOpenStaffPosition openStaffPosition);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task PutOpenStaffPositionAsync(string id, RalvoBexOpenStaffPosition openStaffPosition, string ifMatch = null);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<ApiResponse<Object>> PutOpenStaffPositionAsyncWithHttpInfo(string id, RalvoBexOpenStaffPosition openStaffPosition, string ifMatch = null);
    
  }
}
