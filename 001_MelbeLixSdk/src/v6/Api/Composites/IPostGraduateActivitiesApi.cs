/*
 * Declares the calls available for SelsaFen records: a list read with many filters, a read by
 * string id, create by Post, replace by Put, delete by id, and feeds of deletions and key changes.
 * The feed elements are TrackedChangesSelsaFenDelete and TrackedChangesSelsaFenKeyChange. As with
 * the other interfaces here, every operation has sync and Task forms, each returning either the
 * bare result or an ApiResponse, for 28 members, and implementers must also satisfy IApiAccessor.
 * Member names mix plural and singular, for example DeletePostGraduateActivityById against
 * DeletesPostGraduateActivities, so search by the exact name.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public interface IPostGraduateActivitiesApi : IApiAccessor
    {
        /// <summary>
        /// The single-record delete is singular and takes an id; the plural Deletes members below
        /// take no id and return a list of deletion entries.
        /// </summary>
        void DeletePostGraduateActivityById(string id, string ifMatch = null);
        ApiResponse<Object> DeletePostGraduateActivityByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same six optional arguments, in the same order, as the feeds in the two
        /// descriptor interfaces, so one set of paging values fits all three.
        /// </summary>
        List<TrackedChangesSelsaFenDelete> DeletesPostGraduateActivities(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesSelsaFenDelete>> DeletesPostGraduateActivitiesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes twelve optional parameters: the six shared ones, with snapshotIdentifier kept
        /// last, and six filters between them. localEducationAgencyId and schoolYear are int?, and
        /// the other four are strings, including a string id. A call like
        /// GetPostGraduateActivities(limit: 25, studentUniqueId: s) sets two and leaves the other
        /// ten null; positional calls must follow this order exactly.
        /// </summary>
        List<SelsaFen> GetPostGraduateActivities(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyId = null, int? schoolYear = null, string studentUniqueId = null, string postGraduateActivityDescriptor = null, string postGraduateActivityDeterminationDescriptor = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<SelsaFen>> GetPostGraduateActivitiesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyId = null, int? schoolYear = null, string studentUniqueId = null, string postGraduateActivityDescriptor = null, string postGraduateActivityDeterminationDescriptor = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Named with the plural like the list read. It takes ifNoneMatch and snapshotIdentifier
        /// and returns a single SelsaFen.
        /// </summary>
        SelsaFen GetPostGraduateActivitiesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<SelsaFen> GetPostGraduateActivitiesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesSelsaFenKeyChange> KeyChangesPostGraduateActivities(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesSelsaFenKeyChange>> KeyChangesPostGraduateActivitiesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create is PostPostGraduateActivity, the verb prefix followed by the singular name; it
        /// takes only the SelsaFen body.
        /// </summary>
        void PostPostGraduateActivity(SelsaFen postGraduateActivity);
        ApiResponse<Object> PostPostGraduateActivityWithHttpInfo(SelsaFen postGraduateActivity);
        /// <summary>
        /// Put needs both id and body, the body being the same SelsaFen type the reads return, with
        /// ifMatch optional as on the delete.
        /// </summary>
        void PutPostGraduateActivity(string id, SelsaFen postGraduateActivity, string ifMatch = null);
        ApiResponse<Object> PutPostGraduateActivityWithHttpInfo(string id, SelsaFen postGraduateActivity, string ifMatch = null);
        /// <summary>
        /// From here the Task-based members mirror the synchronous ones in order, parameters and
        /// defaults.
        /// </summary>
        Task DeletePostGraduateActivityByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeletePostGraduateActivityByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesSelsaFenDelete>> DeletesPostGraduateActivitiesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesSelsaFenDelete>>> DeletesPostGraduateActivitiesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<SelsaFen>> GetPostGraduateActivitiesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyId = null, int? schoolYear = null, string studentUniqueId = null, string postGraduateActivityDescriptor = null, string postGraduateActivityDeterminationDescriptor = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<SelsaFen>>> GetPostGraduateActivitiesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyId = null, int? schoolYear = null, string studentUniqueId = null, string postGraduateActivityDescriptor = null, string postGraduateActivityDeterminationDescriptor = null, string id = null, string snapshotIdentifier = null);
        Task<SelsaFen> GetPostGraduateActivitiesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<SelsaFen>> GetPostGraduateActivitiesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesSelsaFenKeyChange>> KeyChangesPostGraduateActivitiesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesSelsaFenKeyChange>>> KeyChangesPostGraduateActivitiesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostPostGraduateActivityAsync(SelsaFen postGraduateActivity);
        Task<ApiResponse<Object>> PostPostGraduateActivityAsyncWithHttpInfo(SelsaFen postGraduateActivity);
        Task PutPostGraduateActivityAsync(string id, SelsaFen postGraduateActivity, string ifMatch = null);
        Task<ApiResponse<Object>> PutPostGraduateActivityAsyncWithHttpInfo(string id, SelsaFen postGraduateActivity, string ifMatch = null);
    }
}
