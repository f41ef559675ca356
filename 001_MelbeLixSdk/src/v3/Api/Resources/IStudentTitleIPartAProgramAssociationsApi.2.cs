using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    public interface IStudentTitleIPartAProgramAssociationsApi : IApiAccessor
    {

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns></returns>
        void DeleteStudentTitleIPartAProgramAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentTitleIPartAProgramAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifMatch"></param>

        /// <returns>ApiResponse of Object(void)</returns>

        ApiResponse<Object> DeleteStudentTitleIPartAProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifMatch"></param>

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentTitleIPartAProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

            /// <summary>
            /// 
            /// </summary>
            /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
            /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
            /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <returns>List&lt;RalvoBexStudentTitleIPartAProgramAssociation&gt;</returns>

            List<RalvoBexStudentTitleIPartAProgramAssociation> DeletesStudentTitleIPartAProgramAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

            /// <summary>
            /// 
            /// </summary>
            /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
            /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
            /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <returns>Task of List&lt;RalvoBexStudentTitleIPartAProgramAssociation&gt;</returns>

            System.Threading.Tasks.Task<List<RalvoBexStudentTitleIPartAProgramAssociation>> DeletesStudentTitleIPartAProgramAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

            /// <summary>
            /// 
            /// </summary>
            /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
            /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
            /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>

            /// <returns>ApiResponse of List&lt;RalvoBexStudentTitleIPartAProgramAssociation&gt;</returns>

            ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>> DeletesStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
            /// <summary>
            /// 
            /// </summary>
            /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
            /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
            /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>

            /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentTitleIPartAProgramAssociation&gt;)</returns>
            System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>>> DeletesStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

            /// <summary>
            /// 
            /// </summary>
            /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
            /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
            /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
            /// <param name="beginDate">Month, day, and year of the first day of attendance for the student in the title I project. (optional)</param>
            /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
            /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (optional)</param>
            /// <param name="programName">The name of the program associated with the learning standard. (optional)</param>
            /// <param name="programTypeDescriptor">The type of program through which the student receives services. (optional)</param>
            /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
            /// <param name="titleIPartAParticipantDescriptor">The Title I, Part A Participant identification code. (optional)</param>

            /// <returns>List&lt;RalvoBexStudentTitleIPartAProgramAssociation&gt;</returns>

            List<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null);

            /// <summary>
            /// 
            /// </summary>
            /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
            /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
            /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
            /// <param name="beginDate">Month, day, and year of the first day of attendance for the student in the title I project. (optional)</param>
            /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
            /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (optional)</param>
            /// <param name="programName">The name of the program associated with the learning standard. (optional)</param>
            /// <param name="programTypeDescriptor">The type of program through which the student receives services. (optional)</param>
            /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
            /// <param name="titleIPartAParticipantDescriptor">The Title I, Part A Participant identification code. (optional)</param>
            /// <returns>Task of List&lt;RalvoBexStudentTitleIPartAProgramAssociation&gt;</returns>

            System.Threading.Tasks.Task<List<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null);

            /// <summary>
            /// 
            /// </summary>
            /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
            /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
            /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
            /// <param name="beginDate">Month, day, and year of the first day of attendance for the student in the title I project. (optional)</param>
            /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
            /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (optional)</param>
            /// <param name="programName">The name of the program associated with the learning standard. (optional)</param>
            /// <param name="programTypeDescriptor">The type of program through which the student receives services. (optional)</param>
            /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
            /// <param name="titleIPartAParticipantDescriptor">The Title I, Part A Participant identification code. (optional)</param>

            /// <returns>ApiResponse of List&lt;RalvoBexStudentTitleIPartAProgramAssociation&gt;</returns>

            ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null);
            /// <summary>
            /// 
            /// </summary>
            /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
            /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
            /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
            /// <param name="beginDate">Month, day, and year of the first day of attendance for the student in the title I project. (optional)</param>
            /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
            /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (optional)</param>
            /// <param name="programName">The name of the program associated with the learning standard. (optional)</param>
            /// <param name="programTypeDescriptor">The type of program through which the student receives services. (optional)</param>
            /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
            /// <param name="titleIPartAParticipantDescriptor">The Title I, Part A Participant identification code. (optional)</param>
            /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentTitleIPartAProgramAssociation&gt;)</returns>
            System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>>> GetStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifNoneMatch"></param>
        /// <returns>RalvoBexStudentTitleIPartAProgramAssociation</returns>
        RalvoBexStudentTitleIPartAProgramAssociation GetStudentTitleIPartAProgramAssociationsById(string id, string ifNoneMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifNoneMatch"></param>
        /// <returns>Task of RalvoBexStudentTitleIPartAProgramAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociationsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifNoneMatch"></param>

        /// <returns>ApiResponse of RalvoBexStudentTitleIPartAProgramAssociation</returns>

        ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifNoneMatch"></param>
        /// <returns>Task of ApiResponse (RalvoBexStudentTitleIPartAProgramAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="studentTitleIPartAProgramAssociation"> (required)</param>

        /// <returns></returns>
        void PostStudentTitleIPartAProgramAssociation(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="studentTitleIPartAProgramAssociation"> (required)</param>

        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentTitleIPartAProgramAssociationAsync(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="studentTitleIPartAProgramAssociation"> (required)</param>

        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostStudentTitleIPartAProgramAssociationWithHttpInfo(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="studentTitleIPartAProgramAssociation"> (required)</param>

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentTitleIPartAProgramAssociationAsyncWithHttpInfo(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="studentTitleIPartAProgramAssociation"> (required)</param>
        /// <param name="ifMatch"></param>

        /// <returns></returns>

        void PutStudentTitleIPartAProgramAssociation(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="studentTitleIPartAProgramAssociation"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentTitleIPartAProgramAssociationAsync(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="studentTitleIPartAProgramAssociation"> (required)</param>
        /// <param name="ifMatch"></param>

        /// <returns>ApiResponse of Object(void)</returns>

        ApiResponse<Object> PutStudentTitleIPartAProgramAssociationWithHttpInfo(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="studentTitleIPartAProgramAssociation"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentTitleIPartAProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);
    }
}
