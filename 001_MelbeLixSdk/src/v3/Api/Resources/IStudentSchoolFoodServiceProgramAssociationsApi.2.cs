using System;
using System.Collections.Generic;
using System.Linq;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using Newtonsoft.Json;
using Polly;
using RestSharp;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentSchoolFoodServiceProgramAssociationsApi : IApiAccessor
    {

        #region Synchronous Operations
        /// <param name="ifMatch">If-Match  optional (optional)</param>
        void DeleteStudentSchoolFoodServiceProgramAssociationById(string id, string ifMatch = null);

        /// <param name="ifMatch">If-Match  optional (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteStudentSchoolFoodServiceProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociation&gt;</returns>
        List<RalvoBexStudentSchoolFoodServiceProgramAssociation> DeletesStudentSchoolFoodServiceProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> DeletesStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="beginDate">First date of the school food service program enrollment of the student. (optional)</param>
        /// <param name="educationOrganizationId">Reference to the LEA Education Organization or School to which the student is enrolled in the Food Service Program. (optional)</param>
        /// <param name="programEducationOrganizationId">Identifier for the School Food Service Program. Program ID numbers are independent from Education Organization ID numbers. (optional)</param>
        /// <param name="programName">Name of the School Food Service Program. The program name may reflect a meal type, alternative food service program, school name, grant name, or other category definition. (optional)</param>
        /// <param name="programTypeDescriptor">Type of the School Food Service Program. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="directCertification">An indicator of whether the student was directly certified for the program. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociation&gt;</returns>
        List<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="beginDate">First date of the school food service program enrollment of the student. (optional)</param>
        /// <param name="educationOrganizationId">Reference to the LEA Education Organization or School to which the student is enrolled in the Food Service Program. (optional)</param>
        /// <param name="programEducationOrganizationId">Identifier for the School Food Service Program. Program ID numbers are independent from Education Organization ID numbers. (optional)</param>
        /// <param name="programName">Name of the School Food Service Program. The program name may reflect a meal type, alternative food service program, school name, grant name, or other category definition. (optional)</param>
        /// <param name="programTypeDescriptor">Type of the School Food Service Program. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="directCertification">An indicator of whether the student was directly certified for the program. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null);
        /// <param name="ifNoneMatch">If-None-Match  optional (optional)</param>
        /// <returns>RalvoBexStudentSchoolFoodServiceProgramAssociation</returns>
        RalvoBexStudentSchoolFoodServiceProgramAssociation GetStudentSchoolFoodServiceProgramAssociationsById(string id, string ifNoneMatch = null);

        /// <param name="ifNoneMatch">If-None-Match  optional (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentSchoolFoodServiceProgramAssociation</returns>
        ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post is the only write in this interface without an ifMatch parameter, so creating a
        /// food service program enrollment carries no version check, while Put and Delete can send
        /// If-Match.
        /// </summary>
        void PostStudentSchoolFoodServiceProgramAssociation(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);

        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostStudentSchoolFoodServiceProgramAssociationWithHttpInfo(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
        /// <param name="ifMatch">If-Match  optional (optional)</param>
        void PutStudentSchoolFoodServiceProgramAssociation(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);

        /// <param name="ifMatch">If-Match  optional (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutStudentSchoolFoodServiceProgramAssociationWithHttpInfo(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <param name="ifMatch">If-Match  optional (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentSchoolFoodServiceProgramAssociationByIdAsync(string id, string ifMatch = null);

        /// <param name="ifMatch">If-Match  optional (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentSchoolFoodServiceProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> DeletesStudentSchoolFoodServiceProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>>> DeletesStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="beginDate">First date of the school food service program enrollment of the student. (optional)</param>
        /// <param name="educationOrganizationId">Reference to the LEA Education Organization or School to which the student is enrolled in the Food Service Program. (optional)</param>
        /// <param name="programEducationOrganizationId">Identifier for the School Food Service Program. Program ID numbers are independent from Education Organization ID numbers. (optional)</param>
        /// <param name="programName">Name of the School Food Service Program. The program name may reflect a meal type, alternative food service program, school name, grant name, or other category definition. (optional)</param>
        /// <param name="programTypeDescriptor">Type of the School Food Service Program. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="directCertification">An indicator of whether the student was directly certified for the program. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set a floor for the range of change versions to be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set a ceiling for the range of change versions to be retrieved. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="beginDate">First date of the school food service program enrollment of the student. (optional)</param>
        /// <param name="educationOrganizationId">Reference to the LEA Education Organization or School to which the student is enrolled in the Food Service Program. (optional)</param>
        /// <param name="programEducationOrganizationId">Identifier for the School Food Service Program. Program ID numbers are independent from Education Organization ID numbers. (optional)</param>
        /// <param name="programName">Name of the School Food Service Program. The program name may reflect a meal type, alternative food service program, school name, grant name, or other category definition. (optional)</param>
        /// <param name="programTypeDescriptor">Type of the School Food Service Program. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="directCertification">An indicator of whether the student was directly certified for the program. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>>> GetStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null);
        /// <param name="ifNoneMatch">If-None-Match  optional (optional)</param>
        /// <returns>Task of RalvoBexStudentSchoolFoodServiceProgramAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociationsByIdAsync(string id, string ifNoneMatch = null);

        /// <param name="ifNoneMatch">If-None-Match  optional (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentSchoolFoodServiceProgramAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentSchoolFoodServiceProgramAssociationAsync(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
        /// <param name="ifMatch">If-Match  optional (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentSchoolFoodServiceProgramAssociationAsync(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);

        /// <param name="ifMatch">If-Match  optional (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
