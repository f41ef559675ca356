/*
 * Declares six operations on student discipline incident association records: delete by id, list
 * deletions, query with filters, fetch by id, create, and replace by id. Each operation comes in
 * four forms. The plain form returns the model, a list of it, or nothing. The WithHttpInfo form
 * wraps the same outcome in an ApiResponse. The two Async forms return a Task of each. Apart from
 * ids and bodies, every argument is optional and defaults to null, and
 * RalvoBexStudentDisciplineIncidentAssociation is the one body type for both reads and writes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Extending IApiAccessor means any implementing class must also provide that interface's
    /// members. A reference of this type can then be passed wherever an IApiAccessor is expected.
    /// </summary>
    public interface IStudentDisciplineIncidentAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// This form returns nothing, so a caller that needs the response must use the WithHttpInfo
        /// form, which yields ApiResponse&lt;Object&gt; for the same delete. The ifMatch name
        /// mirrors the HTTP If-Match header.
        /// </summary>
        void DeleteStudentDisciplineIncidentAssociationById(string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteStudentDisciplineIncidentAssociationByIdWithHttpInfo(string id,
            string ifMatch = null);

        /// <summary>
        /// The deletions list takes only paging and a minChangeVersion/maxChangeVersion pair, with
        /// no key filters. Because the arguments are int?, null marks an omitted value, which stays
        /// distinct from an explicit 0.
        /// </summary>
        List<RalvoBexStudentDisciplineIncidentAssociation> DeletesStudentDisciplineIncidentAssociations(int? offset = null,
            int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>>
            DeletesStudentDisciplineIncidentAssociationsWithHttpInfo(int? offset = null, int? limit = null,
                int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Filters cover incidentIdentifier, schoolId, studentUniqueId,
        /// studentParticipationCodeDescriptor and id. totalCount is bool?, so null, true and false
        /// are three separate caller choices.
        /// </summary>
        List<RalvoBexStudentDisciplineIncidentAssociation> GetStudentDisciplineIncidentAssociations(int? offset = null,
            int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null,
            string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null,
            string studentParticipationCodeDescriptor = null, string id = null);

        /// <summary>
        /// The argument list matches the plain query above in order and type. A parameter added to
        /// any of the four query forms must be added to the other three to keep them aligned.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>>
            GetStudentDisciplineIncidentAssociationsWithHttpInfo(int? offset = null, int? limit = null,
                int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null,
                string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null,
                string studentParticipationCodeDescriptor = null, string id = null);

        /// <summary>
        /// Fetch by id takes ifNoneMatch, while delete and replace take ifMatch. Their names mirror
        /// the HTTP If-None-Match and If-Match headers.
        /// </summary>
        RalvoBexStudentDisciplineIncidentAssociation GetStudentDisciplineIncidentAssociationsById(string id,
            string ifNoneMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentDisciplineIncidentAssociation>
            GetStudentDisciplineIncidentAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Create takes only the model, with no separate id or ifMatch argument, unlike replace
        /// below.
        /// </summary>
        void PostStudentDisciplineIncidentAssociation(
            RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation);

        MelbeLix.Sdk.Client.ApiResponse<Object> PostStudentDisciplineIncidentAssociationWithHttpInfo(
            RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation);

        /// <summary>
        /// Replace takes the target id apart from the model and optionally ifMatch. This signature
        /// does not check that the two ids agree.
        /// </summary>
        void PutStudentDisciplineIncidentAssociation(string id,
            RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<Object> PutStudentDisciplineIncidentAssociationWithHttpInfo(string id,
            RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null);

        /// <summary>
        /// Task here and the fully qualified System.Threading.Tasks.Task below name the same type
        /// through the using directive. The sync members above and the Async members that follow
        /// pair up one for one.
        /// </summary>
        Task DeleteStudentDisciplineIncidentAssociationByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>>
            DeleteStudentDisciplineIncidentAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<RalvoBexStudentDisciplineIncidentAssociation>>
            DeletesStudentDisciplineIncidentAssociationsAsync(int? offset = null, int? limit = null,
                int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>>>
            DeletesStudentDisciplineIncidentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null,
                int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<List<RalvoBexStudentDisciplineIncidentAssociation>>
            GetStudentDisciplineIncidentAssociationsAsync(int? offset = null, int? limit = null,
                int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null,
                string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null,
                string studentParticipationCodeDescriptor = null, string id = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>>>
            GetStudentDisciplineIncidentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null,
                int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null,
                string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null,
                string studentParticipationCodeDescriptor = null, string id = null);

        System.Threading.Tasks.Task<RalvoBexStudentDisciplineIncidentAssociation>
            GetStudentDisciplineIncidentAssociationsByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentDisciplineIncidentAssociation>>
            GetStudentDisciplineIncidentAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task PostStudentDisciplineIncidentAssociationAsync(
            RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>>
            PostStudentDisciplineIncidentAssociationAsyncWithHttpInfo(
                RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation);

        System.Threading.Tasks.Task PutStudentDisciplineIncidentAssociationAsync(string id,
            RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>>
            PutStudentDisciplineIncidentAssociationAsyncWithHttpInfo(string id,
                RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation,
                string ifMatch = null);
    }
}
