/*
 * Declares the client contract for the course offerings resource, with the same eight operations
 * as the contacts contract: delete by id, list deletions, list, get by id, get partitions, list
 * key changes, create and replace. Each comes as a plain method, a WithHttpInfo form returning
 * ApiResponse of the plain result type, and async Task versions of both. The four forms of an
 * operation share one parameter list with null defaults, and only the entity type and the field
 * filters differ from the contacts contract.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using InlineResponse200 = MelbeLix.Sdk.Models.Resources.InlineResponse200;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Any implementation must also provide the IApiAccessor members; defaults declared here apply
    /// to calls made through this interface and are compiled into callers.
    /// </summary>
    public interface ICourseOfferingsApi : IApiAccessor
    {
        /// <summary>
        /// Requires an id and takes an optional ifMatch string; this void form returns nothing,
        /// while the WithHttpInfo form returns ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteCourseOfferingById (string id, string ifMatch = null);
        ApiResponse<object> DeleteCourseOfferingByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Accepts only paging, the change-version range and the totalCount and useSnapshot flags,
        /// with no field filters.
        /// </summary>
        List<TrackedChangesRalvoBexCourseOfferingDelete> DeletesCourseOfferings (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexCourseOfferingDelete>> DeletesCourseOfferingsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes seventeen parameters: the seven paging and change-version arguments, nine field
        /// filters, then useSnapshot. The numeric filters have different types: schoolId and
        /// educationOrganizationId are long?, while schoolYear and instructionalTimePlanned are
        /// int?, so an int literal converts implicitly to either, but a long variable passed to
        /// schoolYear does not compile without a cast.
        /// </summary>
        List<RalvoBexCourseOffering> GetCourseOfferings (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, long? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexCourseOffering>> GetCourseOfferingsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, long? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes ifNoneMatch rather than ifMatch, plus the useSnapshot flag.
        /// </summary>
        RalvoBexCourseOffering GetCourseOfferingsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexCourseOffering> GetCourseOfferingsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Swaps offset, limit, the paging tokens and totalCount for a single number argument,
        /// keeps the same nine field filters, and returns one InlineResponse200 object.
        /// </summary>
        InlineResponse200 GetCourseOfferingsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, long? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetCourseOfferingsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, long? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null, bool? useSnapshot = null);
        /// <summary>
        /// Has the same parameters as DeletesCourseOfferings, so one set of paging arguments serves
        /// both change lists.
        /// </summary>
        List<TrackedChangesRalvoBexCourseOfferingKeyChange> KeyChangesCourseOfferings (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexCourseOfferingKeyChange>> KeyChangesCourseOfferingsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creation passes only the body; no id or ifMatch is taken here.
        /// </summary>
        void PostCourseOffering (RalvoBexCourseOffering courseOffering);
        ApiResponse<object> PostCourseOfferingWithHttpInfo (RalvoBexCourseOffering courseOffering);
        /// <summary>
        /// Replacement needs the id and the body, with ifMatch optional.
        /// </summary>
        void PutCourseOffering (string id, RalvoBexCourseOffering courseOffering, string ifMatch = null);
        ApiResponse<object> PutCourseOfferingWithHttpInfo (string id, RalvoBexCourseOffering courseOffering, string ifMatch = null);
        /// <summary>
        /// The asynchronous members match the synchronous ones above one for one, with the same
        /// parameters and defaults, wrapping each return type in a Task; none takes a
        /// CancellationToken.
        /// </summary>
        Task DeleteCourseOfferingByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteCourseOfferingByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexCourseOfferingDelete>> DeletesCourseOfferingsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCourseOfferingDelete>>> DeletesCourseOfferingsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Keeps the seventeen GetCourseOfferings parameters in the same order, so positional calls
        /// carry over between the two forms.
        /// </summary>
        Task<List<RalvoBexCourseOffering>> GetCourseOfferingsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, long? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexCourseOffering>>> GetCourseOfferingsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, long? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null, bool? useSnapshot = null);
        Task<RalvoBexCourseOffering> GetCourseOfferingsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexCourseOffering>> GetCourseOfferingsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetCourseOfferingsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, long? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetCourseOfferingsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, long? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexCourseOfferingKeyChange>> KeyChangesCourseOfferingsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCourseOfferingKeyChange>>> KeyChangesCourseOfferingsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting this yields no value; use PostCourseOfferingAsyncWithHttpInfo when the response
        /// is needed.
        /// </summary>
        Task PostCourseOfferingAsync (RalvoBexCourseOffering courseOffering);
        Task<ApiResponse<object>> PostCourseOfferingAsyncWithHttpInfo (RalvoBexCourseOffering courseOffering);
        Task PutCourseOfferingAsync (string id, RalvoBexCourseOffering courseOffering, string ifMatch = null);
        Task<ApiResponse<object>> PutCourseOfferingAsyncWithHttpInfo (string id, RalvoBexCourseOffering courseOffering, string ifMatch = null);
    }
}
