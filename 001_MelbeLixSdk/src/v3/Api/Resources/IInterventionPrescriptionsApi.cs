using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IInterventionPrescriptionsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#x27;t exist, an error will result (the resource will not be found).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns></returns>
        void DeleteInterventionPrescriptionById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#x27;t exist, an error will result (the resource will not be found).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteInterventionPrescriptionByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the minimum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the maximum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <returns>List&lt;RalvoBexInterventionPrescription&gt;</returns>
        List<RalvoBexInterventionPrescription> DeletesInterventionPrescriptions (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the minimum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the maximum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexInterventionPrescription&gt;</returns>
        ApiResponse<List<RalvoBexInterventionPrescription>> DeletesInterventionPrescriptionsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the minimum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the maximum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If this parameter is not specified or set to any value other than &#x60;true&#x60;, the operation will not return a total count. (optional)</param>
        /// <returns>List&lt;RalvoBexInterventionPrescription&gt;</returns>
        List<RalvoBexInterventionPrescription> GetInterventionPrescriptions (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, 
            bool? totalCount = null, string interventionPrescriptionIdentificationCode = null, int? educationOrganizationId = null, string deliveryMethodDescriptor = null, 
            string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexInterventionPrescription&gt;</returns>
        ApiResponse<List<RalvoBexInterventionPrescription>> GetInterventionPrescriptionsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, 
            bool? totalCount = null, string interventionPrescriptionIdentificationCode = null, int? educationOrganizationId = null, string deliveryMethodDescriptor = null, 
            string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">A previously returned ETag header value, used to skip returning an unchanged resource. (optional)</param>
        /// <returns>RalvoBexInterventionPrescription</returns>
        RalvoBexInterventionPrescription GetInterventionPrescriptionsById (string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">A previously returned ETag header value, used to skip returning an unchanged resource. (optional)</param>
        /// <returns>ApiResponse of RalvoBexInterventionPrescription</returns>
        ApiResponse<RalvoBexInterventionPrescription> GetInterventionPrescriptionsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Creates or updates a resource based on its natural key values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionPrescription">The resource to be created or updated.</param>
        /// <returns></returns>
        void PostInterventionPrescription (RalvoBexInterventionPrescription interventionPrescription);

        /// <summary>
        /// Creates or updates a resource based on its natural key values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="interventionPrescription">The resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostInterventionPrescriptionWithHttpInfo (RalvoBexInterventionPrescription interventionPrescription);
        /// <summary>
        /// Updates an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="interventionPrescription">The resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns></returns>
        void PutInterventionPrescription (string id, RalvoBexInterventionPrescription interventionPrescription, string ifMatch = null);

        /// <summary>
        /// Updates an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="interventionPrescription">The resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutInterventionPrescriptionWithHttpInfo (string id, RalvoBexInterventionPrescription interventionPrescription, string ifMatch = null);
        #endregion
        /// <summary>
        /// Asynchronous form of DeleteInterventionPrescriptionById. A given ifMatch ETag prevents
        /// deleting a prescription another consumer has changed since. An unknown id ends in an
        /// error.
        /// </summary>
        System.Threading.Tasks.Task DeleteInterventionPrescriptionByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Same delete as DeleteInterventionPrescriptionByIdAsync, but it yields the full response
        /// details. The Object payload is empty because a delete returns no body.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInterventionPrescriptionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists deleted intervention prescriptions between non-negative change versions, for
        /// change-data capture. Offset and limit page the list: offset 100 with limit 50 yields the
        /// 101st to 150th deletions.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexInterventionPrescription>> DeletesInterventionPrescriptionsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Same query as DeletesInterventionPrescriptionsAsync, with full response details around
        /// the list.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInterventionPrescription>>> DeletesInterventionPrescriptionsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Searches intervention prescriptions by any supplied property values, including the
        /// dosage values and the identification code. A null filter leaves that property
        /// unconstrained. totalCount matters only when true, and its header is not visible in the
        /// plain list.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexInterventionPrescription>> GetInterventionPrescriptionsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string interventionPrescriptionIdentificationCode = null, int? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null);
        /// <summary>
        /// Same search as GetInterventionPrescriptionsAsync, returning response details. Use this
        /// form to read Total-Count when totalCount is true.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInterventionPrescription>>> GetInterventionPrescriptionsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string interventionPrescriptionIdentificationCode = null, int? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null);
        /// <summary>
        /// Fetches one intervention prescription by resource id. A previously returned ETag in
        /// ifNoneMatch lets the service skip resending an unchanged resource.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexInterventionPrescription> GetInterventionPrescriptionsByIdAsync(string id, string ifNoneMatch = null);
        /// <summary>
        /// Same fetch as GetInterventionPrescriptionsByIdAsync, with full response details around
        /// the prescription.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInterventionPrescription>> GetInterventionPrescriptionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creates the intervention prescription or updates the existing one, matched by natural
        /// key values rather than a resource id. Reposting the same key updates the record instead
        /// of adding another.
        /// </summary>
        System.Threading.Tasks.Task PostInterventionPrescriptionAsync(RalvoBexInterventionPrescription interventionPrescription);
        /// <summary>
        /// Same create-or-update as PostInterventionPrescriptionAsync, with full response details
        /// and an empty Object payload.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInterventionPrescriptionAsyncWithHttpInfo(RalvoBexInterventionPrescription interventionPrescription);
        /// <summary>
        /// Replaces the intervention prescription stored under id. ifMatch guards against
        /// overwriting a change made by another consumer after that ETag was read.
        /// </summary>
        System.Threading.Tasks.Task PutInterventionPrescriptionAsync(string id, RalvoBexInterventionPrescription interventionPrescription, string ifMatch = null);
        /// <summary>
        /// Same update as PutInterventionPrescriptionAsync, with full response details and an empty
        /// Object payload.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInterventionPrescriptionAsyncWithHttpInfo(string id, RalvoBexInterventionPrescription interventionPrescription, string ifMatch = null);
    }
}
