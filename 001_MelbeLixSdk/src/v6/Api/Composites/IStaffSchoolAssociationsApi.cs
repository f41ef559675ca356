using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Contract for staff-to-school assignment records, with the same four shapes per operation as
    /// the other association contracts. In the list calls, schoolId and schoolYear default to
    /// default, which for int? is null, so they are unset filters unless the caller supplies them.
    /// </summary>
    public interface IStaffSchoolAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes one record by its id. Pass the current ETag in ifMatch so the delete cannot
        /// remove a record that someone else has just changed; null skips that check. The plain
        /// form returns nothing, so anything in the response is reached only through the
        /// WithHttpInfo form.
        /// </summary>
        void DeleteStaffSchoolAssociationById (string id, string ifMatch = null);

        /// <param name="ifMatch">When performing resource modifications(PUT or DELETE), the If-Match request header SHOULD contain the resource&#39;s current ETag value. Omitting the If-Match header will cause the operation to process without collision detection. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteStaffSchoolAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStaffSchoolAssociationDelete&gt;</returns>
        List<TrackedChangesRalvoBexStaffSchoolAssociationDelete> DeletesStaffSchoolAssociations (int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStaffSchoolAssociationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStaffSchoolAssociationDelete>> DeletesStaffSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="programAssignmentDescriptor"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="calendarCode">Identifier for the calendar associated with the term.</param>
        /// <param name="schoolYear">The identifier for the school year.</param>
        /// <param name="id">An optional surrogate identifier included to simplify resource referencing.  Where this id is specified, the &#39;id&#39; attribute may be substituted for the composite (i.e. michelin style) key within resource URIs.</param>
        /// <returns>List&lt;RalvoBexStaffSchoolAssociation&gt;</returns>
        List<RalvoBexStaffSchoolAssociation> GetStaffSchoolAssociations (int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programAssignmentDescriptor = null, int? schoolId = default, string staffUniqueId = null, string calendarCode = null, int? schoolYear = default, string id = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="programAssignmentDescriptor"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="calendarCode">Identifier for the calendar associated with the term.</param>
        /// <param name="schoolYear">The identifier for the school year.</param>
        /// <param name="id">An optional surrogate identifier included to simplify resource referencing.  Where this id is specified, the &#39;id&#39; attribute may be substituted for the composite (i.e. michelin style) key within resource URIs.</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStaffSchoolAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStaffSchoolAssociation>> GetStaffSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programAssignmentDescriptor = null, int? schoolId = default, string staffUniqueId = null, string calendarCode = null, int? schoolYear = default, string id = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">When performing resource retrieval (GET), the If-None-Match request header may be used to prevent retrieving the resource if it has not changed from a known state. Omitting the If-None-Match header will cause the item to be fetched and returned in the response. (optional)</param>
        /// <param name="snapshotIdentifier">Indication from endpoints whether or not to retrieve information from a snapshot when available. If they are available, providing a snapshot identifier will instruct the API to retrieve backup data from before the snapshot was taken.</param>
        /// <returns>RalvoBexStaffSchoolAssociation</returns>
        RalvoBexStaffSchoolAssociation GetStaffSchoolAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="ifNoneMatch">When performing resource retrieval (GET), the If-None-Match request header may be used to prevent retrieving the resource if it has not changed from a known state. Omitting the If-None-Match header will cause the item to be fetched and returned in the response. (optional)</param>
        /// <param name="snapshotIdentifier">Indication from endpoints whether or not to retrieve information from a snapshot when available. If they are available, providing a snapshot identifier will instruct the API to retrieve backup data from before the snapshot was taken.</param>
        /// <returns>ApiResponse of RalvoBexStaffSchoolAssociation</returns>
        ApiResponse<RalvoBexStaffSchoolAssociation> GetStaffSchoolAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStaffSchoolAssociationKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexStaffSchoolAssociationKeyChange> KeyChangesStaffSchoolAssociations (int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStaffSchoolAssociationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStaffSchoolAssociationKeyChange>> KeyChangesStaffSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffSchoolAssociation">The JSON representation of the \&quot;staffSchoolAssociation\&quot; resource to create or update.</param>
        void PostStaffSchoolAssociation (RalvoBexStaffSchoolAssociation staffSchoolAssociation);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffSchoolAssociation">The JSON representation of the \&quot;staffSchoolAssociation\&quot; resource to create or update.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostStaffSchoolAssociationWithHttpInfo (RalvoBexStaffSchoolAssociation staffSchoolAssociation);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffSchoolAssociation">The JSON representation of the \&quot;staffSchoolAssociation\&quot; resource to create or update.</param>
        /// <param name="ifMatch">When performing resource modifications(PUT or DELETE), the If-Match request header SHOULD contain the resource&#39;s current ETag value. Omitting the If-Match header will cause the operation to process without collision detection. (optional)</param>
        void PutStaffSchoolAssociation (string id, RalvoBexStaffSchoolAssociation staffSchoolAssociation, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffSchoolAssociation">The JSON representation of the \&quot;staffSchoolAssociation\&quot; resource to create or update.</param>
        /// <param name="ifMatch">When performing resource modifications(PUT or DELETE), the If-Match request header SHOULD contain the resource&#39;s current ETag value. Omitting the If-Match header will cause the operation to process without collision detection. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutStaffSchoolAssociationWithHttpInfo (string id, RalvoBexStaffSchoolAssociation staffSchoolAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <param name="ifMatch">When performing resource modifications(PUT or DELETE), the If-Match request header SHOULD contain the resource&#39;s current ETag value. Omitting the If-Match header will cause the operation to process without collision detection. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStaffSchoolAssociationByIdAsync (string id, string ifMatch = null);

        /// <param name="ifMatch">When performing resource modifications(PUT or DELETE), the If-Match request header SHOULD contain the resource&#39;s current ETag value. Omitting the If-Match header will cause the operation to process without collision detection. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStaffSchoolAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStaffSchoolAssociationDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffSchoolAssociationDelete>> DeletesStaffSchoolAssociationsAsync (int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStaffSchoolAssociationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffSchoolAssociationDelete>>> DeletesStaffSchoolAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="programAssignmentDescriptor"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="calendarCode">Identifier for the calendar associated with the term.</param>
        /// <param name="schoolYear">The identifier for the school year.</param>
        /// <param name="id">An optional surrogate identifier included to simplify resource referencing.  Where this id is specified, the &#39;id&#39; attribute may be substituted for the composite (i.e. michelin style) key within resource URIs.</param>
        /// <returns>Task of List&lt;RalvoBexStaffSchoolAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStaffSchoolAssociation>> GetStaffSchoolAssociationsAsync (int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programAssignmentDescriptor = null, int? schoolId = default, string staffUniqueId = null, string calendarCode = null, int? schoolYear = default, string id = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="programAssignmentDescriptor"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="calendarCode">Identifier for the calendar associated with the term.</param>
        /// <param name="schoolYear">The identifier for the school year.</param>
        /// <param name="id">An optional surrogate identifier included to simplify resource referencing.  Where this id is specified, the &#39;id&#39; attribute may be substituted for the composite (i.e. michelin style) key within resource URIs.</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStaffSchoolAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffSchoolAssociation>>> GetStaffSchoolAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programAssignmentDescriptor = null, int? schoolId = default, string staffUniqueId = null, string calendarCode = null, int? schoolYear = default, string id = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">When performing resource retrieval (GET), the If-None-Match request header may be used to prevent retrieving the resource if it has not changed from a known state. Omitting the If-None-Match header will cause the item to be fetched and returned in the response. (optional)</param>
        /// <param name="snapshotIdentifier">Indication from endpoints whether or not to retrieve information from a snapshot when available. If they are available, providing a snapshot identifier will instruct the API to retrieve backup data from before the snapshot was taken.</param>
        /// <returns>Task of RalvoBexStaffSchoolAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexStaffSchoolAssociation> GetStaffSchoolAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">When performing resource retrieval (GET), the If-None-Match request header may be used to prevent retrieving the resource if it has not changed from a known state. Omitting the If-None-Match header will cause the item to be fetched and returned in the response. (optional)</param>
        /// <param name="snapshotIdentifier">Indication from endpoints whether or not to retrieve information from a snapshot when available. If they are available, providing a snapshot identifier will instruct the API to retrieve backup data from before the snapshot was taken.</param>
        /// <returns>Task of ApiResponse (RalvoBexStaffSchoolAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffSchoolAssociation>> GetStaffSchoolAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStaffSchoolAssociationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffSchoolAssociationKeyChange>> KeyChangesStaffSchoolAssociationsAsync (int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStaffSchoolAssociationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffSchoolAssociationKeyChange>>> KeyChangesStaffSchoolAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = default, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffSchoolAssociation">The JSON representation of the \&quot;staffSchoolAssociation\&quot; resource to create or update.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStaffSchoolAssociationAsync (RalvoBexStaffSchoolAssociation staffSchoolAssociation);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffSchoolAssociation">The JSON representation of the \&quot;staffSchoolAssociation\&quot; resource to create or update.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostStaffSchoolAssociationAsyncWithHttpInfo (RalvoBexStaffSchoolAssociation staffSchoolAssociation);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffSchoolAssociation">The JSON representation of the \&quot;staffSchoolAssociation\&quot; resource to create or update.</param>
        /// <param name="ifMatch">When performing resource modifications(PUT or DELETE), the If-Match request header SHOULD contain the resource&#39;s current ETag value. Omitting the If-Match header will cause the operation to process without collision detection. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStaffSchoolAssociationAsync (string id, RalvoBexStaffSchoolAssociation staffSchoolAssociation, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffSchoolAssociation">The JSON representation of the \&quot;staffSchoolAssociation\&quot; resource to create or update.</param>
        /// <param name="ifMatch">When performing resource modifications(PUT or DELETE), the If-Match request header SHOULD contain the resource&#39;s current ETag value. Omitting the If-Match header will cause the operation to process without collision detection. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutStaffSchoolAssociationAsyncWithHttpInfo (string id, RalvoBexStaffSchoolAssociation staffSchoolAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
