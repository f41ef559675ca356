/*
 * Declares the client contract for a student education organization responsibility association
 * resource as eight operations: delete by id, list deletions, list records, get by id, partition
 * lookup, list key changes, create and replace. Each operation appears in four forms: a plain
 * synchronous call, a WithHttpInfo call that wraps the same payload in ApiResponse, and
 * Task-returning Async versions of both. The four forms of an operation share one parameter list,
 * in the same order and with the same defaults. Optional arguments are nullable and default to
 * null, so callers can name only the ones they set.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Implementers must also supply every IApiAccessor member, and code holding this interface
    /// reaches those members without a cast.
    /// </summary>
    public interface IStudentEducationOrganizationResponsibilityAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Takes only an id and an optional ifMatch and returns nothing, so a caller who needs the
        /// ApiResponse wrapper must call the WithHttpInfo form below.
        /// </summary>
        void DeleteStudentEducationOrganizationResponsibilityAssociationById (string id, string ifMatch = null);
        /// <summary>
        /// The delete yields no typed payload, so its wrapper is ApiResponse&lt;Object&gt;, the
        /// same typing the Post and Put wrappers use.
        /// </summary>
        ApiResponse<Object> DeleteStudentEducationOrganizationResponsibilityAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked deletion records rather than live associations. The two long? bounds,
        /// minChangeVersion and maxChangeVersion, limit a change-version window, and offset and
        /// limit page the list. This parameter list matches KeyChanges exactly, so a
        /// change-tracking caller can reuse one set of arguments for both.
        /// </summary>
        List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete> DeletesStudentEducationOrganizationResponsibilityAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>> DeletesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Accepts two paging styles side by side, offset/limit and pageToken/pageSize, followed by
        /// filters named after the association's fields. All fourteen parameters default to null,
        /// so a call with no arguments compiles.
        /// </summary>
        List<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// ifNoneMatch appears only on this read and its three counterparts, while ifMatch appears
        /// only on the delete-by-id and Put families.
        /// </summary>
        RalvoBexStudentEducationOrganizationResponsibilityAssociation GetStudentEducationOrganizationResponsibilityAssociationsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the list call's filters and change-version bounds but none of its paging
        /// arguments, adding number instead. Its result is the shared InlineResponse200 type, which
        /// the gradebook interface also returns from its partition call.
        /// </summary>
        InlineResponse200 GetStudentEducationOrganizationResponsibilityAssociationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string responsibilityDescriptor = null, DateTime? beginDate = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetStudentEducationOrganizationResponsibilityAssociationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string responsibilityDescriptor = null, DateTime? beginDate = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Same signature as the Deletes call above, differing only in the element type of the
        /// returned list.
        /// </summary>
        List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange> KeyChangesStudentEducationOrganizationResponsibilityAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes the model alone, with no separate id or ifMatch argument, unlike Put.
        /// </summary>
        void PostStudentEducationOrganizationResponsibilityAssociation (RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
        ApiResponse<Object> PostStudentEducationOrganizationResponsibilityAssociationWithHttpInfo (RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
        /// <summary>
        /// Replace takes the id separately from the model, followed by an optional ifMatch, and
        /// returns nothing.
        /// </summary>
        void PutStudentEducationOrganizationResponsibilityAssociation (string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentEducationOrganizationResponsibilityAssociationWithHttpInfo (string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null);
        /// <summary>
        /// The asynchronous members begin here and mirror the synchronous ones one for one: void
        /// becomes Task and T becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentEducationOrganizationResponsibilityAssociationByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// The Async suffix comes before WithHttpInfo in these names, so a search for a name ending
        /// in WithHttpInfoAsync finds nothing.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentEducationOrganizationResponsibilityAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>> DeletesStudentEducationOrganizationResponsibilityAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>>> DeletesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Keeps the fourteen parameters of the synchronous list call in the same order, so
        /// positional arguments carry over unchanged.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>>> GetStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Keeps the ten parameters of the synchronous partition call, from number through
        /// useSnapshot, in the same order.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetStudentEducationOrganizationResponsibilityAssociationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string responsibilityDescriptor = null, DateTime? beginDate = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentEducationOrganizationResponsibilityAssociationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string responsibilityDescriptor = null, DateTime? beginDate = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The asynchronous create, like its synchronous form, takes only the model and produces a
        /// bare Task.
        /// </summary>
        System.Threading.Tasks.Task PostStudentEducationOrganizationResponsibilityAssociationAsync (RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo (RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
        /// <summary>
        /// The asynchronous replace keeps the order id, model, ifMatch, so only ifMatch can be left
        /// out.
        /// </summary>
        System.Threading.Tasks.Task PutStudentEducationOrganizationResponsibilityAssociationAsync (string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo (string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null);
    }
}
