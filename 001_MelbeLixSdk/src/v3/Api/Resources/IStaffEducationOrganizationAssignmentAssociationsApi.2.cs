using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStaffEducationOrganizationAssignmentAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        void DeleteStaffEducationOrganizationAssignmentAssociationById(string id, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteStaffEducationOrganizationAssignmentAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <returns>List&lt;RalvoBexStaffEducationOrganizationAssignmentAssociation&gt;</returns>
        List<RalvoBexStaffEducationOrganizationAssignmentAssociation> DeletesStaffEducationOrganizationAssignmentAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStaffEducationOrganizationAssignmentAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStaffEducationOrganizationAssignmentAssociation>> DeletesStaffEducationOrganizationAssignmentAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="staffClassificationDescriptor"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="credentialIdentifier"> (optional)</param>
        /// <param name="stateOfIssueStateAbbreviationDescriptor"> (optional)</param>
        /// <param name="employmentEducationOrganizationId"> (optional)</param>
        /// <param name="employmentStatusDescriptor"> (optional)</param>
        /// <param name="employmentHireDate"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="orderOfAssignment"> (optional)</param>
        /// <param name="positionTitle"> (optional)</param>
        /// <returns>List&lt;RalvoBexStaffEducationOrganizationAssignmentAssociation&gt;</returns>
        List<RalvoBexStaffEducationOrganizationAssignmentAssociation> GetStaffEducationOrganizationAssignmentAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffClassificationDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, int? employmentEducationOrganizationId = null, string employmentStatusDescriptor = null, DateTime? employmentHireDate = null, DateTime? endDate = null, string id = null, int? orderOfAssignment = null, string positionTitle = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="staffClassificationDescriptor"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="credentialIdentifier"> (optional)</param>
        /// <param name="stateOfIssueStateAbbreviationDescriptor"> (optional)</param>
        /// <param name="employmentEducationOrganizationId"> (optional)</param>
        /// <param name="employmentStatusDescriptor"> (optional)</param>
        /// <param name="employmentHireDate"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="orderOfAssignment"> (optional)</param>
        /// <param name="positionTitle"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStaffEducationOrganizationAssignmentAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStaffEducationOrganizationAssignmentAssociation>> GetStaffEducationOrganizationAssignmentAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffClassificationDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, int? employmentEducationOrganizationId = null, string employmentStatusDescriptor = null, DateTime? employmentHireDate = null, DateTime? endDate = null, string id = null, int? orderOfAssignment = null, string positionTitle = null);
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>RalvoBexStaffEducationOrganizationAssignmentAssociation</returns>
        RalvoBexStaffEducationOrganizationAssignmentAssociation GetStaffEducationOrganizationAssignmentAssociationsById(string id, string ifNoneMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStaffEducationOrganizationAssignmentAssociation</returns>
        ApiResponse<RalvoBexStaffEducationOrganizationAssignmentAssociation> GetStaffEducationOrganizationAssignmentAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <param name="staffEducationOrganizationAssignmentAssociation">The JSON representation of the \&quot;staffEducationOrganizationAssignmentAssociation\&quot; resource to create or update.</param>
        void PostStaffEducationOrganizationAssignmentAssociation(RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation);

        /// <param name="staffEducationOrganizationAssignmentAssociation">The JSON representation of the \&quot;staffEducationOrganizationAssignmentAssociation\&quot; resource to create or update.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostStaffEducationOrganizationAssignmentAssociationWithHttpInfo(RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation);
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffEducationOrganizationAssignmentAssociation">The JSON representation of the \&quot;staffEducationOrganizationAssignmentAssociation\&quot; resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        void PutStaffEducationOrganizationAssignmentAssociation(string id, RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffEducationOrganizationAssignmentAssociation">The JSON representation of the \&quot;staffEducationOrganizationAssignmentAssociation\&quot; resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutStaffEducationOrganizationAssignmentAssociationWithHttpInfo(string id, RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStaffEducationOrganizationAssignmentAssociationByIdAsync(string id, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStaffEducationOrganizationAssignmentAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStaffEducationOrganizationAssignmentAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStaffEducationOrganizationAssignmentAssociation>> DeletesStaffEducationOrganizationAssignmentAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStaffEducationOrganizationAssignmentAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffEducationOrganizationAssignmentAssociation>>> DeletesStaffEducationOrganizationAssignmentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="staffClassificationDescriptor"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="credentialIdentifier"> (optional)</param>
        /// <param name="stateOfIssueStateAbbreviationDescriptor"> (optional)</param>
        /// <param name="employmentEducationOrganizationId"> (optional)</param>
        /// <param name="employmentStatusDescriptor"> (optional)</param>
        /// <param name="employmentHireDate"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="orderOfAssignment"> (optional)</param>
        /// <param name="positionTitle"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStaffEducationOrganizationAssignmentAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStaffEducationOrganizationAssignmentAssociation>> GetStaffEducationOrganizationAssignmentAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffClassificationDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, int? employmentEducationOrganizationId = null, string employmentStatusDescriptor = null, DateTime? employmentHireDate = null, DateTime? endDate = null, string id = null, int? orderOfAssignment = null, string positionTitle = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="staffClassificationDescriptor"> (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="credentialIdentifier"> (optional)</param>
        /// <param name="stateOfIssueStateAbbreviationDescriptor"> (optional)</param>
        /// <param name="employmentEducationOrganizationId"> (optional)</param>
        /// <param name="employmentStatusDescriptor"> (optional)</param>
        /// <param name="employmentHireDate"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="orderOfAssignment"> (optional)</param>
        /// <param name="positionTitle"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStaffEducationOrganizationAssignmentAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffEducationOrganizationAssignmentAssociation>>> GetStaffEducationOrganizationAssignmentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffClassificationDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, int? employmentEducationOrganizationId = null, string employmentStatusDescriptor = null, DateTime? employmentHireDate = null, DateTime? endDate = null, string id = null, int? orderOfAssignment = null, string positionTitle = null);
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of RalvoBexStaffEducationOrganizationAssignmentAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexStaffEducationOrganizationAssignmentAssociation> GetStaffEducationOrganizationAssignmentAssociationsByIdAsync(string id, string ifNoneMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStaffEducationOrganizationAssignmentAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffEducationOrganizationAssignmentAssociation>> GetStaffEducationOrganizationAssignmentAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <param name="staffEducationOrganizationAssignmentAssociation">The JSON representation of the \&quot;staffEducationOrganizationAssignmentAssociation\&quot; resource to create or update.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStaffEducationOrganizationAssignmentAssociationAsync(RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation);

        /// <param name="staffEducationOrganizationAssignmentAssociation">The JSON representation of the \&quot;staffEducationOrganizationAssignmentAssociation\&quot; resource to create or update.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostStaffEducationOrganizationAssignmentAssociationAsyncWithHttpInfo(RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation);
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffEducationOrganizationAssignmentAssociation">The JSON representation of the \&quot;staffEducationOrganizationAssignmentAssociation\&quot; resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStaffEducationOrganizationAssignmentAssociationAsync(string id, RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffEducationOrganizationAssignmentAssociation">The JSON representation of the \&quot;staffEducationOrganizationAssignmentAssociation\&quot; resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutStaffEducationOrganizationAssignmentAssociationAsyncWithHttpInfo(string id, RalvoBexStaffEducationOrganizationAssignmentAssociation staffEducationOrganizationAssignmentAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
