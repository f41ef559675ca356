/*
 * Declares the client contract for a third resource collection. It covers delete, get and put by
 * string id, create by post, a list with string, integer and date filters, and change lists of
 * deletes and key changes. Every operation has four shapes with matching parameters: blocking,
 * blocking with an ApiResponse wrapper, and Task-returning Async and AsyncWithHttpInfo twins.
 * Model types resolve through the Models alias to MelbeLix.Sdk.v6.Models.Composites. An
 * implementer must provide all 28 members as well as those of IApiAccessor.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using Models = MelbeLix.Sdk.v6.Models;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public interface IOpenStaffPositionsApi : IApiAccessor
    {
        /// <summary>
        /// The string id is required and ifMatch is optional; the void return hands the caller
        /// nothing back.
        /// </summary>
        void DeleteOpenStaffPositionById(string id, string ifMatch = null);
        ApiResponse<object> DeleteOpenStaffPositionByIdWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteOpenStaffPositionByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> DeleteOpenStaffPositionByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// As in the other change lists, offset and limit share a type, and so do the two
        /// change-version bounds. A swap within either pair would compile silently against
        /// positional callers.
        /// </summary>
        List<Models.Composites.TrackedChangesRalvoBexOpenStaffPositionDelete> DeletesOpenStaffPositions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Composites.TrackedChangesRalvoBexOpenStaffPositionDelete>> DeletesOpenStaffPositionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Models.Composites.TrackedChangesRalvoBexOpenStaffPositionDelete>> DeletesOpenStaffPositionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.TrackedChangesRalvoBexOpenStaffPositionDelete>>> DeletesOpenStaffPositionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes sixteen nullable arguments, all defaulting to null. educationOrganizationId is
        /// int?, while the id filter and requisitionNumber are strings, so null rather than 0 marks
        /// an integer filter as unused.
        /// </summary>
        List<Models.Composites.RalvoBexOpenStaffPosition> GetOpenStaffPositions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string requisitionNumber = null, int? educationOrganizationId = null, string employmentStatusDescriptor = null, string postingResultDescriptor = null, string programAssignmentDescriptor = null, string staffClassificationDescriptor = null, System.DateTime? datePosted = null, System.DateTime? datePostingRemoved = null, string id = null, string positionTitle = null, string snapshotIdentifier = null);
        /// <summary>
        /// datePosted and datePostingRemoved are System.DateTime?. A null therefore means no date
        /// was given, which differs from default(DateTime), the minimum DateTime value and a real
        /// date.
        /// </summary>
        ApiResponse<List<Models.Composites.RalvoBexOpenStaffPosition>> GetOpenStaffPositionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string requisitionNumber = null, int? educationOrganizationId = null, string employmentStatusDescriptor = null, string postingResultDescriptor = null, string programAssignmentDescriptor = null, string staffClassificationDescriptor = null, System.DateTime? datePosted = null, System.DateTime? datePostingRemoved = null, string id = null, string positionTitle = null, string snapshotIdentifier = null);
        /// <summary>
        /// Four descriptor parameters of type string sit next to each other. Reordering them, or
        /// inserting another string parameter among them, would compile and silently shift
        /// positional arguments.
        /// </summary>
        System.Threading.Tasks.Task<List<Models.Composites.RalvoBexOpenStaffPosition>> GetOpenStaffPositionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string requisitionNumber = null, int? educationOrganizationId = null, string employmentStatusDescriptor = null, string postingResultDescriptor = null, string programAssignmentDescriptor = null, string staffClassificationDescriptor = null, System.DateTime? datePosted = null, System.DateTime? datePostingRemoved = null, string id = null, string positionTitle = null, string snapshotIdentifier = null);

        /// <summary>
        /// Named arguments, for example datePosted: someDate, positionTitle: title, avoid writing
        /// the intervening nulls and survive added parameters.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.RalvoBexOpenStaffPosition>>> GetOpenStaffPositionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string requisitionNumber = null, int? educationOrganizationId = null, string employmentStatusDescriptor = null, string postingResultDescriptor = null, string programAssignmentDescriptor = null, string staffClassificationDescriptor = null, System.DateTime? datePosted = null, System.DateTime? datePostingRemoved = null, string id = null, string positionTitle = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one item by string id; ifNoneMatch and snapshotIdentifier may be omitted.
        /// </summary>
        Models.Composites.RalvoBexOpenStaffPosition GetOpenStaffPositionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<Models.Composites.RalvoBexOpenStaffPosition> GetOpenStaffPositionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Models.Composites.RalvoBexOpenStaffPosition> GetOpenStaffPositionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<Models.Composites.RalvoBexOpenStaffPosition>> GetOpenStaffPositionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses the same paging, change-version and snapshot parameters as the deletes list, in the
        /// same order.
        /// </summary>
        List<Models.Composites.TrackedChangesRalvoBexOpenStaffPositionKeyChange> KeyChangesOpenStaffPositions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Composites.TrackedChangesRalvoBexOpenStaffPositionKeyChange>> KeyChangesOpenStaffPositionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Models.Composites.TrackedChangesRalvoBexOpenStaffPositionKeyChange>> KeyChangesOpenStaffPositionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.TrackedChangesRalvoBexOpenStaffPositionKeyChange>>> KeyChangesOpenStaffPositionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no id or ifMatch parameter, unlike
        /// PutOpenStaffPosition below.
        /// </summary>
        void PostOpenStaffPosition(Models.Composites.RalvoBexOpenStaffPosition openStaffPosition);
        ApiResponse<object> PostOpenStaffPositionWithHttpInfo(Models.Composites.RalvoBexOpenStaffPosition openStaffPosition);
        System.Threading.Tasks.Task PostOpenStaffPositionAsync(Models.Composites.RalvoBexOpenStaffPosition openStaffPosition);

        System.Threading.Tasks.Task<ApiResponse<object>> PostOpenStaffPositionAsyncWithHttpInfo(Models.Composites.RalvoBexOpenStaffPosition openStaffPosition);
        /// <summary>
        /// The id precedes the model and ifMatch comes last and optional, the same order as in
        /// DeleteOpenStaffPositionById.
        /// </summary>
        void PutOpenStaffPosition(string id, Models.Composites.RalvoBexOpenStaffPosition openStaffPosition, string ifMatch = null);
        ApiResponse<object> PutOpenStaffPositionWithHttpInfo(string id, Models.Composites.RalvoBexOpenStaffPosition openStaffPosition, string ifMatch = null);
        System.Threading.Tasks.Task PutOpenStaffPositionAsync(string id, Models.Composites.RalvoBexOpenStaffPosition openStaffPosition, string ifMatch = null);

        /// <summary>
        /// The returned Task must be awaited or otherwise observed for the caller to see completion
        /// or an exception.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutOpenStaffPositionAsyncWithHttpInfo(string id, Models.Composites.RalvoBexOpenStaffPosition openStaffPosition, string ifMatch = null);
    }
}
