using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    public interface ISurveyProgramAssociationsApi : IApiAccessor
    {

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns></returns>
        void DeleteSurveyProgramAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteSurveyProgramAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteSurveyProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <returns>List&lt;RalvoBexSurveyProgramAssociation&gt;</returns>
        List<RalvoBexSurveyProgramAssociation> DeletesSurveyProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexSurveyProgramAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexSurveyProgramAssociation>> DeletesSurveyProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexSurveyProgramAssociation&gt;</returns>
        ApiResponse<List<RalvoBexSurveyProgramAssociation>> DeletesSurveyProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSurveyProgramAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyProgramAssociation>>> DeletesSurveyProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the program associated with the learning standard. (optional)</param>
        /// <param name="programTypeDescriptor">The type of program through which the student receives services. (optional)</param>
        /// <param name="_namespace">The namespace component of the natural key value for the Survey resource. (optional)</param>
        /// <param name="surveyIdentifier">A textual identifier issued to a survey. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <returns>List&lt;RalvoBexSurveyProgramAssociation&gt;</returns>
        List<RalvoBexSurveyProgramAssociation> GetSurveyProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string _namespace = null, string surveyIdentifier = null, string id = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the program associated with the learning standard. (optional)</param>
        /// <param name="programTypeDescriptor">The type of program through which the student receives services. (optional)</param>
        /// <param name="_namespace">The namespace component of the natural key value for the Survey resource. (optional)</param>
        /// <param name="surveyIdentifier">A textual identifier issued to a survey. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexSurveyProgramAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexSurveyProgramAssociation>> GetSurveyProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string _namespace = null, string surveyIdentifier = null, string id = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the program associated with the learning standard. (optional)</param>
        /// <param name="programTypeDescriptor">The type of program through which the student receives services. (optional)</param>
        /// <param name="_namespace">The namespace component of the natural key value for the Survey resource. (optional)</param>
        /// <param name="surveyIdentifier">A textual identifier issued to a survey. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexSurveyProgramAssociation&gt;</returns>
        ApiResponse<List<RalvoBexSurveyProgramAssociation>> GetSurveyProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string _namespace = null, string surveyIdentifier = null, string id = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the program associated with the learning standard. (optional)</param>
        /// <param name="programTypeDescriptor">The type of program through which the student receives services. (optional)</param>
        /// <param name="_namespace">The namespace component of the natural key value for the Survey resource. (optional)</param>
        /// <param name="surveyIdentifier">A textual identifier issued to a survey. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSurveyProgramAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyProgramAssociation>>> GetSurveyProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string _namespace = null, string surveyIdentifier = null, string id = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifNoneMatch"></param>
        /// <returns>RalvoBexSurveyProgramAssociation</returns>
        RalvoBexSurveyProgramAssociation GetSurveyProgramAssociationsById(string id, string ifNoneMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifNoneMatch"></param>
        /// <returns>Task of RalvoBexSurveyProgramAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexSurveyProgramAssociation> GetSurveyProgramAssociationsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifNoneMatch"></param>
        /// <returns>ApiResponse of RalvoBexSurveyProgramAssociation</returns>
        ApiResponse<RalvoBexSurveyProgramAssociation> GetSurveyProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifNoneMatch"></param>
        /// <returns>Task of ApiResponse (RalvoBexSurveyProgramAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyProgramAssociation>> GetSurveyProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="surveyProgramAssociation"> (required)</param>
        /// <returns></returns>
        void PostSurveyProgramAssociation(RalvoBexSurveyProgramAssociation surveyProgramAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="surveyProgramAssociation"> (required)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostSurveyProgramAssociationAsync(RalvoBexSurveyProgramAssociation surveyProgramAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="surveyProgramAssociation"> (required)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostSurveyProgramAssociationWithHttpInfo(RalvoBexSurveyProgramAssociation surveyProgramAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="surveyProgramAssociation"> (required)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyProgramAssociationAsyncWithHttpInfo(RalvoBexSurveyProgramAssociation surveyProgramAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="surveyProgramAssociation"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns></returns>
        void PutSurveyProgramAssociation(string id, RalvoBexSurveyProgramAssociation surveyProgramAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="surveyProgramAssociation"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutSurveyProgramAssociationAsync(string id, RalvoBexSurveyProgramAssociation surveyProgramAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="surveyProgramAssociation"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutSurveyProgramAssociationWithHttpInfo(string id, RalvoBexSurveyProgramAssociation surveyProgramAssociation, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="surveyProgramAssociation"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyProgramAssociationAsyncWithHttpInfo(string id, RalvoBexSurveyProgramAssociation surveyProgramAssociation, string ifMatch = null);
    }
}
