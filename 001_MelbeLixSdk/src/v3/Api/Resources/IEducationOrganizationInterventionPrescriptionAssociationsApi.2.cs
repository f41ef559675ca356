using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources {
    /// <summary>
    /// Every operation appears in four forms: blocking or Task, each returning either just the body
    /// or the ApiResponse wrapper. An implementer must supply all of them, and all four should keep
    /// identical parameter lists so callers can switch forms freely.
    /// </summary>
    public interface IEducationOrganizationInterventionPrescriptionAssociationsApi : IApiAccessor {
        /// <summary>
        /// Removes one association by its resource id. ifMatch carries an ETag from an earlier read
        /// so the delete targets that version; it stays at its null default when the caller has no
        /// ETag to offer.
        /// </summary>
        void DeleteEducationOrganizationInterventionPrescriptionAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// Same delete, returning the ApiResponse wrapper instead of nothing. The body type is
        /// object because the void twin yields no resource.
        /// </summary>
        ApiResponse<object> DeleteEducationOrganizationInterventionPrescriptionAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists deleted associations one page at a time. offset skips items and limit caps the
        /// count, so offset 50 with limit 25 asks for items 51 to 75. minChangeVersion and
        /// maxChangeVersion bound the change-version window used in synchronization.
        /// </summary>
        List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> DeletesEducationOrganizationInterventionPrescriptionAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Same deleted-records page, wrapped in ApiResponse for callers who need the response
        /// details around the list.
        /// </summary>
        ApiResponse<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> DeletesEducationOrganizationInterventionPrescriptionAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// All eleven parameters default to null. Positional callers depend on their order, and
        /// several are int?: in Get(0, 25, null, null, true, 255901) the sixth value lands on
        /// educationOrganizationId. Inserting another int? filter earlier would silently move it.
        /// </summary>
        List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> GetEducationOrganizationInterventionPrescriptionAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null);
        /// <summary>
        /// Keep the same parameters in the same order as the blocking search above and both Task
        /// searches below. Reordering only one form moves positional arguments onto different
        /// filters for callers that switch forms.
        /// </summary>
        ApiResponse<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> GetEducationOrganizationInterventionPrescriptionAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null);
        /// <summary>
        /// Fetches one association by its resource id. ifNoneMatch is an ETag returned by an
        /// earlier read of this same resource, not of another one.
        /// </summary>
        RalvoBexEducationOrganizationInterventionPrescriptionAssociation GetEducationOrganizationInterventionPrescriptionAssociationsById(string id, string ifNoneMatch = null);
        /// <summary>
        /// Same fetch, wrapped in ApiResponse, so a caller sending ifNoneMatch sees the response
        /// details and not only the deserialized body.
        /// </summary>
        ApiResponse<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> GetEducationOrganizationInterventionPrescriptionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Takes no id, because the match is made on the natural key values inside the supplied
        /// association. Posting a record whose key already exists updates it rather than adding a
        /// second one.
        /// </summary>
        void PostEducationOrganizationInterventionPrescriptionAssociation(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);
        /// <summary>
        /// Same create-or-update, returning the wrapper. The body type is object since the void
        /// twin returns nothing.
        /// </summary>
        ApiResponse<object> PostEducationOrganizationInterventionPrescriptionAssociationWithHttpInfo(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);
        /// <summary>
        /// Replaces the association addressed by id with the supplied body, so id is passed apart
        /// from the body. ifMatch ties the update to the version the caller last read.
        /// </summary>
        void PutEducationOrganizationInterventionPrescriptionAssociation(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);
        /// <summary>
        /// Same update in wrapper form, with id, body and ifMatch in the same order as the void
        /// twin.
        /// </summary>
        ApiResponse<object> PutEducationOrganizationInterventionPrescriptionAssociationWithHttpInfo(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to identify the version of a previously accessed resource. The cached version of the resource may be updated or deleted if the ETag matches the current version of the resource on the server. (optional)</param>
        /// <returns>Task of void</returns>
        Task DeleteEducationOrganizationInterventionPrescriptionAssociationByIdAsync(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to identify the version of a previously accessed resource. The cached version of the resource may be updated or deleted if the ETag matches the current version of the resource on the server. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> DeleteEducationOrganizationInterventionPrescriptionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Retrieves deleted Education Organization Intervention Prescription Associations using the Key Change History. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of List&lt;RalvoBexEducationOrganizationInterventionPrescriptionAssociation&gt;</returns>
        Task<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> DeletesEducationOrganizationInterventionPrescriptionAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves deleted Education Organization Intervention Prescription Associations using the Key Change History. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexEducationOrganizationInterventionPrescriptionAssociation&gt;)</returns>
        Task<ApiResponse<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>>> DeletesEducationOrganizationInterventionPrescriptionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; operation). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId">This value is retrieved from the &#39;educationOrganizationId&#39; claim that is sent as part of the Oauth token upon login. (optional)</param>
        /// <param name="interventionPrescriptionEducationOrganizationId">The identifier assigned to an education organization. The organization may be local or state in origin. (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique alphanumeric code assigned to an instance of Intervention Prescription. (optional)</param>
        /// <param name="beginDate">The month, day, and year on which a rotation, session, or activity period begins. (optional)</param>
        /// <param name="endDate">The month, day, and year of the last school day of the session as defined by the School Calendar. (optional)</param>
        /// <param name="id">The locally assigned UUID for the Education Organization Intervention Prescription Association resource. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexEducationOrganizationInterventionPrescriptionAssociation&gt;</returns>
        Task<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> GetEducationOrganizationInterventionPrescriptionAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; operation). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId">This value is retrieved from the &#39;educationOrganizationId&#39; claim that is sent as part of the Oauth token upon login. (optional)</param>
        /// <param name="interventionPrescriptionEducationOrganizationId">The identifier assigned to an education organization. The organization may be local or state in origin. (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique alphanumeric code assigned to an instance of Intervention Prescription. (optional)</param>
        /// <param name="beginDate">The month, day, and year on which a rotation, session, or activity period begins. (optional)</param>
        /// <param name="endDate">The month, day, and year of the last school day of the session as defined by the School Calendar. (optional)</param>
        /// <param name="id">The locally assigned UUID for the Education Organization Intervention Prescription Association resource. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexEducationOrganizationInterventionPrescriptionAssociation&gt;)</returns>
        Task<ApiResponse<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>>> GetEducationOrganizationInterventionPrescriptionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null);

        /// <summary>
        /// Retrieves specific resources by the specified id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned value of the ETag header on a GET of this resource.  Will return the resource only if it has been modified. (optional)</param>
        /// <returns>Task of RalvoBexEducationOrganizationInterventionPrescriptionAssociation</returns>
        Task<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> GetEducationOrganizationInterventionPrescriptionAssociationsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves specific resources by the specified id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned value of the ETag header on a GET of this resource.  Will return the resource only if it has been modified. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexEducationOrganizationInterventionPrescriptionAssociation)</returns>
        Task<ApiResponse<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> GetEducationOrganizationInterventionPrescriptionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationInterventionPrescriptionAssociation">The JSON representation of the \&quot;educationOrganizationInterventionPrescriptionAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        Task PostEducationOrganizationInterventionPrescriptionAssociationAsync(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationInterventionPrescriptionAssociation">The JSON representation of the \&quot;educationOrganizationInterventionPrescriptionAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PostEducationOrganizationInterventionPrescriptionAssociationAsyncWithHttpInfo(RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationInterventionPrescriptionAssociation">The JSON representation of the \&quot;educationOrganizationInterventionPrescriptionAssociation\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to identify the version of a previously accessed resource. The cached version of the resource may be updated or deleted if the ETag matches the current version of the resource on the server. (optional)</param>
        /// <returns>Task of void</returns>
        Task PutEducationOrganizationInterventionPrescriptionAssociationAsync(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationInterventionPrescriptionAssociation">The JSON representation of the \&quot;educationOrganizationInterventionPrescriptionAssociation\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to identify the version of a previously accessed resource. The cached version of the resource may be updated or deleted if the ETag matches the current version of the resource on the server. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PutEducationOrganizationInterventionPrescriptionAssociationAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null);
    }
}
