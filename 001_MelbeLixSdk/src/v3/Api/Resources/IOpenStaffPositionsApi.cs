/*
 * Declares the client contract for open staff position resources: 24 members that cover six
 * operations, each offered in four forms. The four forms are a synchronous call returning only the
 * payload (or nothing), a synchronous WithHttpInfo call wrapping the result in ApiResponse, and
 * Task-based versions of both. Apart from the resource id and the body model, every parameter is
 * optional and nullable, so an omitted one arrives as null. The interface extends IApiAccessor, so
 * an implementer must meet that contract too; no required order between calls is expressed here.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Polly;
using Polly.Retry;
using Polly.Timeout;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// An implementer must supply all 24 members. Adding an operation means adding all four of its
    /// forms so the sync/async and payload/WithHttpInfo sets stay aligned.
    /// </summary>
    public interface IOpenStaffPositionsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so a caller that needs the status or headers of the deletion must call the
        /// WithHttpInfo form instead; ifMatch is null unless given.
        /// </summary>
        void DeleteOpenStaffPositionById(string id, string ifMatch = null);
        /// <summary>
        /// The payload type is plain Object because this operation declares no typed body; only the
        /// ApiResponse wrapper carries information.
        /// </summary>
        ApiResponse<Object> DeleteOpenStaffPositionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes only paging and change-version bounds, four nullable ints, and returns a typed
        /// list. Unlike GetOpenStaffPositions, it has no totalCount and no field filters.
        /// </summary>
        List<RalvoBexOpenStaffPosition> DeletesOpenStaffPositions(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexOpenStaffPosition>> DeletesOpenStaffPositionsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Has fifteen optional parameters: the first four match the Deletes method, totalCount
        /// follows, and the rest filter on resource fields. For example,
        /// GetOpenStaffPositions(limit: 25, positionTitle: title) leaves the other thirteen null.
        /// Reordering these parameters would silently rebind positional callers whose neighbouring
        /// arguments share a type.
        /// </summary>
        List<RalvoBexOpenStaffPosition> GetOpenStaffPositions(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string requisitionNumber = null, int? educationOrganizationId = null, string employmentStatusDescriptor = null, string postingResultDescriptor = null, string programAssignmentDescriptor = null, string staffClassificationDescriptor = null, DateTime? datePosted = null, DateTime? datePostingRemoved = null, string id = null, string positionTitle = null);
        ApiResponse<List<RalvoBexOpenStaffPosition>> GetOpenStaffPositionsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string requisitionNumber = null, int? educationOrganizationId = null, string employmentStatusDescriptor = null, string postingResultDescriptor = null, string programAssignmentDescriptor = null, string staffClassificationDescriptor = null, DateTime? datePosted = null, DateTime? datePostingRemoved = null, string id = null, string positionTitle = null);
        /// <summary>
        /// id is required and ifNoneMatch is optional. The name uses the plural
        /// GetOpenStaffPositionsById, unlike the singular Delete, Post and Put names, so a search
        /// by name must cover both spellings.
        /// </summary>
        RalvoBexOpenStaffPosition GetOpenStaffPositionsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexOpenStaffPosition> GetOpenStaffPositionsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Takes the whole model and no separate id, unlike PutOpenStaffPosition, which receives id
        /// alongside the body.
        /// </summary>
        void PostOpenStaffPosition(RalvoBexOpenStaffPosition openStaffPosition);
        ApiResponse<Object> PostOpenStaffPositionWithHttpInfo(RalvoBexOpenStaffPosition openStaffPosition);
        /// <summary>
        /// Both id and the body are required positional parameters; only ifMatch has a default.
        /// </summary>
        void PutOpenStaffPosition(string id, RalvoBexOpenStaffPosition openStaffPosition, string ifMatch = null);
        ApiResponse<Object> PutOpenStaffPositionWithHttpInfo(string id, RalvoBexOpenStaffPosition openStaffPosition, string ifMatch = null);
        /// <summary>
        /// The twelve members from here on mirror the synchronous ones above, with Async inserted
        /// before WithHttpInfo and identical parameter lists and defaults, so a change to one list
        /// has to be repeated in its twin.
        /// </summary>
        System.Threading.Tasks.Task DeleteOpenStaffPositionByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteOpenStaffPositionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexOpenStaffPosition>> DeletesOpenStaffPositionsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexOpenStaffPosition>>> DeletesOpenStaffPositionsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Same fifteen optional parameters, in the same order, as the synchronous
        /// GetOpenStaffPositions.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexOpenStaffPosition>> GetOpenStaffPositionsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string requisitionNumber = null, int? educationOrganizationId = null, string employmentStatusDescriptor = null, string postingResultDescriptor = null, string programAssignmentDescriptor = null, string staffClassificationDescriptor = null, DateTime? datePosted = null, DateTime? datePostingRemoved = null, string id = null, string positionTitle = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexOpenStaffPosition>>> GetOpenStaffPositionsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string requisitionNumber = null, int? educationOrganizationId = null, string employmentStatusDescriptor = null, string postingResultDescriptor = null, string programAssignmentDescriptor = null, string staffClassificationDescriptor = null, DateTime? datePosted = null, DateTime? datePostingRemoved = null, string id = null, string positionTitle = null);
        System.Threading.Tasks.Task<RalvoBexOpenStaffPosition> GetOpenStaffPositionsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexOpenStaffPosition>> GetOpenStaffPositionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostOpenStaffPositionAsync(RalvoBexOpenStaffPosition openStaffPosition);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostOpenStaffPositionAsyncWithHttpInfo(RalvoBexOpenStaffPosition openStaffPosition);
        /// <summary>
        /// A non-generic Task gives completion as the only signal; response details come only from
        /// the WithHttpInfo form.
        /// </summary>
        System.Threading.Tasks.Task PutOpenStaffPositionAsync(string id, RalvoBexOpenStaffPosition openStaffPosition, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutOpenStaffPositionAsyncWithHttpInfo(string id, RalvoBexOpenStaffPosition openStaffPosition, string ifMatch = null);
    }
}
