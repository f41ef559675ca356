using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    public interface ISurveyCourseAssociationsApi : IApiAccessor
    {

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns></returns>
        void DeleteSurveyCourseAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteSurveyCourseAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteSurveyCourseAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyCourseAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <returns>List&lt;RalvoBexSurveyCourseAssociation&gt;</returns>
        List<RalvoBexSurveyCourseAssociation> DeletesSurveyCourseAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexSurveyCourseAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexSurveyCourseAssociation>> DeletesSurveyCourseAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexSurveyCourseAssociation&gt;</returns>
        ApiResponse<List<RalvoBexSurveyCourseAssociation>> DeletesSurveyCourseAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSurveyCourseAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyCourseAssociation>>> DeletesSurveyCourseAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="courseCode">The identifier assigned to a course offering. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="_namespace">The namespace component of the natural key value for the Survey resource. (optional)</param>
        /// <param name="surveyIdentifier">A textual identifier issued to a survey. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <returns>List&lt;RalvoBexSurveyCourseAssociation&gt;</returns>
        List<RalvoBexSurveyCourseAssociation> GetSurveyCourseAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string id = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="courseCode">The identifier assigned to a course offering. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="_namespace">The namespace component of the natural key value for the Survey resource. (optional)</param>
        /// <param name="surveyIdentifier">A textual identifier issued to a survey. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexSurveyCourseAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexSurveyCourseAssociation>> GetSurveyCourseAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string id = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="courseCode">The identifier assigned to a course offering. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="_namespace">The namespace component of the natural key value for the Survey resource. (optional)</param>
        /// <param name="surveyIdentifier">A textual identifier issued to a survey. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexSurveyCourseAssociation&gt;</returns>
        ApiResponse<List<RalvoBexSurveyCourseAssociation>> GetSurveyCourseAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string id = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="courseCode">The identifier assigned to a course offering. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="_namespace">The namespace component of the natural key value for the Survey resource. (optional)</param>
        /// <param name="surveyIdentifier">A textual identifier issued to a survey. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSurveyCourseAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyCourseAssociation>>> GetSurveyCourseAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string id = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifNoneMatch"></param>
        /// <returns>RalvoBexSurveyCourseAssociation</returns>
        RalvoBexSurveyCourseAssociation GetSurveyCourseAssociationsById(string id, string ifNoneMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifNoneMatch"></param>
        /// <returns>Task of RalvoBexSurveyCourseAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexSurveyCourseAssociation> GetSurveyCourseAssociationsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifNoneMatch"></param>
        /// <returns>ApiResponse of RalvoBexSurveyCourseAssociation</returns>
        ApiResponse<RalvoBexSurveyCourseAssociation> GetSurveyCourseAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifNoneMatch"></param>
        /// <returns>Task of ApiResponse (RalvoBexSurveyCourseAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyCourseAssociation>> GetSurveyCourseAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="surveyCourseAssociation"> (required)</param>
        /// <returns></returns>
        void PostSurveyCourseAssociation(RalvoBexSurveyCourseAssociation surveyCourseAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="surveyCourseAssociation"> (required)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostSurveyCourseAssociationAsync(RalvoBexSurveyCourseAssociation surveyCourseAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="surveyCourseAssociation"> (required)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostSurveyCourseAssociationWithHttpInfo(RalvoBexSurveyCourseAssociation surveyCourseAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="surveyCourseAssociation"> (required)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyCourseAssociationAsyncWithHttpInfo(RalvoBexSurveyCourseAssociation surveyCourseAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="surveyCourseAssociation"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns></returns>
        void PutSurveyCourseAssociation(string id, RalvoBexSurveyCourseAssociation surveyCourseAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="surveyCourseAssociation"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutSurveyCourseAssociationAsync(string id, RalvoBexSurveyCourseAssociation surveyCourseAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="surveyCourseAssociation"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutSurveyCourseAssociationWithHttpInfo(string id, RalvoBexSurveyCourseAssociation surveyCourseAssociation, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="surveyCourseAssociation"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyCourseAssociationAsyncWithHttpInfo(string id, RalvoBexSurveyCourseAssociation surveyCourseAssociation, string ifMatch = null);
    }
}
