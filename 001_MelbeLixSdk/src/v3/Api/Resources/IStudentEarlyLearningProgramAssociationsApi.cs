/*
 * Covers six operations on NeStudentEarlyLearningProgramAssociation records: delete by id, list
 * deletions between change versions, query with filters, fetch by id, create, and replace by id.
 * Reads give back the model or a list of it. Creates, replaces and deletes return nothing unless
 * the WithHttpInfo form is used, which returns ApiResponse<Object>. Every argument besides the id
 * and the body defaults to null, so a call can pass only what it needs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Client contract for a student's links to early learning programs. It has the same four-form
    /// layout as the other association contracts, but its model type carries the Ne prefix rather
    /// than RalvoBex.
    /// </summary>
    public interface IStudentEarlyLearningProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// With ifMatch defaulting to null, the delete can be called with the id alone. Its void
        /// result leaves nothing to inspect, so status and headers come only from the WithHttpInfo
        /// form below.
        /// </summary>
        void DeleteStudentEarlyLearningProgramAssociationById(string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteStudentEarlyLearningProgramAssociationByIdWithHttpInfo(string id,
            string ifMatch = null);

        /// <summary>
        /// The deletions list accepts four nullable ints: offset, limit and the two change-version
        /// bounds. It has no program or student filters, unlike the query below.
        /// </summary>
        List<NeStudentEarlyLearningProgramAssociation> DeletesStudentEarlyLearningProgramAssociations(
            int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        MelbeLix.Sdk.Client.ApiResponse<List<NeStudentEarlyLearningProgramAssociation>>
            DeletesStudentEarlyLearningProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null,
                int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// The query filters mix types. beginDate is a DateTime?, educationOrganizationId and
        /// programEducationOrganizationId are separate int? arguments, and the descriptor, name and
        /// student filters are strings. Setting one organization id leaves the other null.
        /// </summary>
        List<NeStudentEarlyLearningProgramAssociation> GetStudentEarlyLearningProgramAssociations(int? offset = null,
            int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null,
            DateTime? beginDate = null, int? educationOrganizationId = null,
            int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null,
            string studentUniqueId = null, string earlyLearningSettingDescriptor = null);

        /// <summary>
        /// This form has the same twelve optional arguments as the plain query, in the same order.
        /// A change to one query form has to be made in all four.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<List<NeStudentEarlyLearningProgramAssociation>>
            GetStudentEarlyLearningProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null,
                int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null,
                DateTime? beginDate = null, int? educationOrganizationId = null,
                int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null,
                string studentUniqueId = null, string earlyLearningSettingDescriptor = null);

        /// <summary>
        /// Fetch by id is the only read taking ifNoneMatch, whose name mirrors the HTTP
        /// If-None-Match header. Both the model and the ApiResponse forms share this signature.
        /// </summary>
        NeStudentEarlyLearningProgramAssociation GetStudentEarlyLearningProgramAssociationsById(string id,
            string ifNoneMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<NeStudentEarlyLearningProgramAssociation>
            GetStudentEarlyLearningProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Create has no id or ifMatch argument, so its signature offers no version check, unlike
        /// replace.
        /// </summary>
        void PostStudentEarlyLearningProgramAssociation(
            NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation);

        MelbeLix.Sdk.Client.ApiResponse<Object> PostStudentEarlyLearningProgramAssociationWithHttpInfo(
            NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation);

        /// <summary>
        /// Replace names its target through the separate id argument, alongside the body, and may
        /// add ifMatch. This contract does not tie the id to any value inside the model.
        /// </summary>
        void PutStudentEarlyLearningProgramAssociation(string id,
            NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<Object> PutStudentEarlyLearningProgramAssociationWithHttpInfo(string id,
            NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null);

        /// <summary>
        /// The unqualified Task here and the fully qualified System.Threading.Tasks.Task in the
        /// members below resolve to the same type through the using directive.
        /// </summary>
        Task DeleteStudentEarlyLearningProgramAssociationByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>>
            DeleteStudentEarlyLearningProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<NeStudentEarlyLearningProgramAssociation>>
            DeletesStudentEarlyLearningProgramAssociationsAsync(int? offset = null, int? limit = null,
                int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<NeStudentEarlyLearningProgramAssociation>>>
            DeletesStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null,
                int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// The async query returns a Task of the list and keeps the sync query's twelve optional
        /// arguments, so an existing call can be switched to it unchanged.
        /// </summary>
        System.Threading.Tasks.Task<List<NeStudentEarlyLearningProgramAssociation>>
            GetStudentEarlyLearningProgramAssociationsAsync(int? offset = null, int? limit = null,
                int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null,
                DateTime? beginDate = null, int? educationOrganizationId = null,
                int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null,
                string studentUniqueId = null, string earlyLearningSettingDescriptor = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<NeStudentEarlyLearningProgramAssociation>>>
            GetStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null,
                int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null,
                DateTime? beginDate = null, int? educationOrganizationId = null,
                int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null,
                string studentUniqueId = null, string earlyLearningSettingDescriptor = null);

        System.Threading.Tasks.Task<NeStudentEarlyLearningProgramAssociation>
            GetStudentEarlyLearningProgramAssociationsByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<NeStudentEarlyLearningProgramAssociation>>
            GetStudentEarlyLearningProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// The async create and replace return a bare Task that completes without a value. As in
        /// the sync forms, only the WithHttpInfo variants hand back a response object.
        /// </summary>
        System.Threading.Tasks.Task PostStudentEarlyLearningProgramAssociationAsync(
            NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>>
            PostStudentEarlyLearningProgramAssociationAsyncWithHttpInfo(
                NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation);

        System.Threading.Tasks.Task PutStudentEarlyLearningProgramAssociationAsync(string id,
            NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null);

        /// <summary>
        /// The last member wraps the async replace result in ApiResponse&lt;Object&gt;. Its
        /// arguments match the other three replace forms.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>>
            PutStudentEarlyLearningProgramAssociationAsyncWithHttpInfo(string id,
                NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation,
                string ifMatch = null);
    }
}
