using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStaffDisciplineIncidentAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        void DeleteStaffDisciplineIncidentAssociationById(string id, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteStaffDisciplineIncidentAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <returns>List&lt;RalvoBexStaffDisciplineIncidentAssociation&gt;</returns>
        List<RalvoBexStaffDisciplineIncidentAssociation> DeletesStaffDisciplineIncidentAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStaffDisciplineIncidentAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStaffDisciplineIncidentAssociation>> DeletesStaffDisciplineIncidentAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="incidentIdentifier"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <returns>List&lt;RalvoBexStaffDisciplineIncidentAssociation&gt;</returns>
        List<RalvoBexStaffDisciplineIncidentAssociation> GetStaffDisciplineIncidentAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string id = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="incidentIdentifier"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStaffDisciplineIncidentAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStaffDisciplineIncidentAssociation>> GetStaffDisciplineIncidentAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string id = null);
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>RalvoBexStaffDisciplineIncidentAssociation</returns>
        RalvoBexStaffDisciplineIncidentAssociation GetStaffDisciplineIncidentAssociationsById(string id, string ifNoneMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStaffDisciplineIncidentAssociation</returns>
        ApiResponse<RalvoBexStaffDisciplineIncidentAssociation> GetStaffDisciplineIncidentAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <param name="staffDisciplineIncidentAssociation">The JSON representation of the \&quot;staffDisciplineIncidentAssociation\&quot; resource to create or update.</param>
        void PostStaffDisciplineIncidentAssociation(RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation);

        /// <param name="staffDisciplineIncidentAssociation">The JSON representation of the \&quot;staffDisciplineIncidentAssociation\&quot; resource to create or update.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostStaffDisciplineIncidentAssociationWithHttpInfo(RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation);
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffDisciplineIncidentAssociation">The JSON representation of the \&quot;staffDisciplineIncidentAssociation\&quot; resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        void PutStaffDisciplineIncidentAssociation(string id, RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffDisciplineIncidentAssociation">The JSON representation of the \&quot;staffDisciplineIncidentAssociation\&quot; resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutStaffDisciplineIncidentAssociationWithHttpInfo(string id, RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStaffDisciplineIncidentAssociationByIdAsync(string id, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStaffDisciplineIncidentAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStaffDisciplineIncidentAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStaffDisciplineIncidentAssociation>> DeletesStaffDisciplineIncidentAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStaffDisciplineIncidentAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffDisciplineIncidentAssociation>>> DeletesStaffDisciplineIncidentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="incidentIdentifier"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStaffDisciplineIncidentAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStaffDisciplineIncidentAssociation>> GetStaffDisciplineIncidentAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string id = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="incidentIdentifier"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStaffDisciplineIncidentAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffDisciplineIncidentAssociation>>> GetStaffDisciplineIncidentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string staffUniqueId = null, string id = null);
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of RalvoBexStaffDisciplineIncidentAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexStaffDisciplineIncidentAssociation> GetStaffDisciplineIncidentAssociationsByIdAsync(string id, string ifNoneMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStaffDisciplineIncidentAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffDisciplineIncidentAssociation>> GetStaffDisciplineIncidentAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <param name="staffDisciplineIncidentAssociation">The JSON representation of the \&quot;staffDisciplineIncidentAssociation\&quot; resource to create or update.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStaffDisciplineIncidentAssociationAsync(RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation);

        /// <param name="staffDisciplineIncidentAssociation">The JSON representation of the \&quot;staffDisciplineIncidentAssociation\&quot; resource to create or update.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostStaffDisciplineIncidentAssociationAsyncWithHttpInfo(RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation);
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffDisciplineIncidentAssociation">The JSON representation of the \&quot;staffDisciplineIncidentAssociation\&quot; resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStaffDisciplineIncidentAssociationAsync(string id, RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffDisciplineIncidentAssociation">The JSON representation of the \&quot;staffDisciplineIncidentAssociation\&quot; resource to create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutStaffDisciplineIncidentAssociationAsyncWithHttpInfo(string id, RalvoBexStaffDisciplineIncidentAssociation staffDisciplineIncidentAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
