using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStaffCohortAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        void DeleteStaffCohortAssociationById(string id, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteStaffCohortAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <returns>List&lt;RalvoBexStaffCohortAssociation&gt;</returns>
        List<RalvoBexStaffCohortAssociation> DeletesStaffCohortAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStaffCohortAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStaffCohortAssociation>> DeletesStaffCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="cohortIdentifier"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="studentRecordAccess"> (optional)</param>
        /// <returns>List&lt;RalvoBexStaffCohortAssociation&gt;</returns>
        List<RalvoBexStaffCohortAssociation> GetStaffCohortAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="cohortIdentifier"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="studentRecordAccess"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStaffCohortAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null);
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>RalvoBexStaffCohortAssociation</returns>
        RalvoBexStaffCohortAssociation GetStaffCohortAssociationsById(string id, string ifNoneMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStaffCohortAssociation</returns>
        ApiResponse<RalvoBexStaffCohortAssociation> GetStaffCohortAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <param name="staffCohortAssociation">The JSON representation of the \&quot;staffCohortAssociation\&quot; resource to create or update.</param>
        void PostStaffCohortAssociation(RalvoBexStaffCohortAssociation staffCohortAssociation);

        /// <param name="staffCohortAssociation">The JSON representation of the \&quot;staffCohortAssociation\&quot; resource to create or update.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostStaffCohortAssociationWithHttpInfo(RalvoBexStaffCohortAssociation staffCohortAssociation);
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffCohortAssociation">The JSON representation of the \&quot;staffCohortAssociation\&quot; resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        void PutStaffCohortAssociation(string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffCohortAssociation">The JSON representation of the \&quot;staffCohortAssociation\&quot; resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutStaffCohortAssociationWithHttpInfo(string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStaffCohortAssociationByIdAsync(string id, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStaffCohortAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStaffCohortAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStaffCohortAssociation>> DeletesStaffCohortAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStaffCohortAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffCohortAssociation>>> DeletesStaffCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="cohortIdentifier"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="studentRecordAccess"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStaffCohortAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="cohortIdentifier"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="studentRecordAccess"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStaffCohortAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffCohortAssociation>>> GetStaffCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null);
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of RalvoBexStaffCohortAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexStaffCohortAssociation> GetStaffCohortAssociationsByIdAsync(string id, string ifNoneMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStaffCohortAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <param name="staffCohortAssociation">The JSON representation of the \&quot;staffCohortAssociation\&quot; resource to create or update.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStaffCohortAssociationAsync(RalvoBexStaffCohortAssociation staffCohortAssociation);

        /// <param name="staffCohortAssociation">The JSON representation of the \&quot;staffCohortAssociation\&quot; resource to create or update.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostStaffCohortAssociationAsyncWithHttpInfo(RalvoBexStaffCohortAssociation staffCohortAssociation);
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffCohortAssociation">The JSON representation of the \&quot;staffCohortAssociation\&quot; resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStaffCohortAssociationAsync(string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffCohortAssociation">The JSON representation of the \&quot;staffCohortAssociation\&quot; resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutStaffCohortAssociationAsyncWithHttpInfo(string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
