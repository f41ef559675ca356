/*
 * Declares six operations on student education organization association records: delete by id,
 * list deletions, query with filters, fetch by id, create, and replace by id. Each operation has a
 * plain form, a WithHttpInfo form returning ApiResponse, and Async counterparts of both, making
 * twenty-four members. RalvoBexStudentEducationOrganizationAssociation is the body type for every
 * read and write. All filter, paging and precondition arguments are optional and default to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Because this interface extends IApiAccessor, an implementing class must supply those members
    /// as well as the twenty-four here.
    /// </summary>
    public interface IStudentEducationOrganizationAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Delete takes the id and an optional ifMatch, whose name mirrors the HTTP If-Match
        /// header. Its void result means the response can only be read through the WithHttpInfo
        /// form.
        /// </summary>
        void DeleteStudentEducationOrganizationAssociationById(string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteStudentEducationOrganizationAssociationByIdWithHttpInfo(string id,
            string ifMatch = null);

        /// <summary>
        /// The deletions list has only offset, limit and the two change-version bounds, all int?.
        /// Null means a value was not given, which is distinct from 0.
        /// </summary>
        List<RalvoBexStudentEducationOrganizationAssociation> DeletesStudentEducationOrganizationAssociations(
            int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>>
            DeletesStudentEducationOrganizationAssociationsWithHttpInfo(int? offset = null, int? limit = null,
                int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// The query has fourteen optional arguments. The filters cover organization and student
        /// ids, three descriptor strings, hispanicLatinoEthnicity, id, loginId and
        /// profileThumbnail. hispanicLatinoEthnicity is bool?, so null leaves that filter out,
        /// while false asks for the false value.
        /// </summary>
        List<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociations(
            int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null,
            bool? totalCount = null, int? educationOrganizationId = null, string studentUniqueId = null,
            string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null,
            string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null,
            string loginId = null, string profileThumbnail = null);

        /// <summary>
        /// This form has the same fourteen arguments in the same order as the plain query. A change
        /// to one query form must be carried to the other three.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>>
            GetStudentEducationOrganizationAssociationsWithHttpInfo(int? offset = null, int? limit = null,
                int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null,
                int? educationOrganizationId = null, string studentUniqueId = null,
                string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null,
                string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null,
                string loginId = null, string profileThumbnail = null);

        /// <summary>
        /// Fetch by id takes ifNoneMatch, while delete and replace take ifMatch. The names mirror
        /// the HTTP If-None-Match and If-Match headers.
        /// </summary>
        RalvoBexStudentEducationOrganizationAssociation GetStudentEducationOrganizationAssociationsById(
            string id, string ifNoneMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentEducationOrganizationAssociation>
            GetStudentEducationOrganizationAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Create accepts only the model, with no separate id or ifMatch argument.
        /// </summary>
        void PostStudentEducationOrganizationAssociation(
            RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);

        MelbeLix.Sdk.Client.ApiResponse<Object> PostStudentEducationOrganizationAssociationWithHttpInfo(
            RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);

        /// <summary>
        /// Replace takes the target id apart from the model and an optional ifMatch. This signature
        /// does not compare that id with any id inside the body.
        /// </summary>
        void PutStudentEducationOrganizationAssociation(string id,
            RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation,
            string ifMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<Object> PutStudentEducationOrganizationAssociationWithHttpInfo(string id,
            RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation,
            string ifMatch = null);

        /// <summary>
        /// Task written without a namespace here is the same type as the fully qualified
        /// System.Threading.Tasks.Task in the async members below.
        /// </summary>
        Task DeleteStudentEducationOrganizationAssociationByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>>
            DeleteStudentEducationOrganizationAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<RalvoBexStudentEducationOrganizationAssociation>>
            DeletesStudentEducationOrganizationAssociationsAsync(int? offset = null, int? limit = null,
                int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>>>
            DeletesStudentEducationOrganizationAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null,
                int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// The async query keeps the plain query's fourteen optional arguments and returns a Task
        /// of the list, so a caller can move to it without changing its arguments.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentEducationOrganizationAssociation>>
            GetStudentEducationOrganizationAssociationsAsync(int? offset = null, int? limit = null,
                int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null,
                int? educationOrganizationId = null, string studentUniqueId = null,
                string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null,
                string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null,
                string loginId = null, string profileThumbnail = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>>>
            GetStudentEducationOrganizationAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null,
                int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null,
                int? educationOrganizationId = null, string studentUniqueId = null,
                string limitedEnglishProficiencyDescriptor = null, string oldEthnicityDescriptor = null,
                string sexDescriptor = null, bool? hispanicLatinoEthnicity = null, string id = null,
                string loginId = null, string profileThumbnail = null);

        System.Threading.Tasks.Task<RalvoBexStudentEducationOrganizationAssociation>
            GetStudentEducationOrganizationAssociationsByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentEducationOrganizationAssociation>>
            GetStudentEducationOrganizationAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// The async create and replace return a bare Task with no result. Their WithHttpInfo forms
        /// are the only async path to an ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostStudentEducationOrganizationAssociationAsync(
            RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>>
            PostStudentEducationOrganizationAssociationAsyncWithHttpInfo(
                RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);

        System.Threading.Tasks.Task PutStudentEducationOrganizationAssociationAsync(string id,
            RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation,
            string ifMatch = null);

        /// <summary>
        /// This final member pairs the async replace with ApiResponse&lt;Object&gt;. Its id, body
        /// and ifMatch arguments are the same as in the other three replace forms.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>>
            PutStudentEducationOrganizationAssociationAsyncWithHttpInfo(string id,
                RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation,
                string ifMatch = null);
    }
}
