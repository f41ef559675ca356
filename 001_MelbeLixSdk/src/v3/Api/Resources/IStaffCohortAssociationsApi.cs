/*
 * Declares the client contract for staff cohort association resources. Each operation appears as a
 * synchronous method and as an Async method returning Task, and each of those comes in a plain
 * form and a WithHttpInfo form. The plain forms return the model, a list of models, or nothing.
 * The WithHttpInfo forms return the same result wrapped in ApiResponse<T>, using
 * ApiResponse<Object> where the plain form is void. Optional filter and paging arguments are
 * nullable and default to null, so a caller passes only the ones it needs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Implementers must supply all 24 members below, twelve synchronous and twelve Async, plus
    /// whatever IApiAccessor requires. Adding a member here breaks every implementing class until
    /// that class adds it too.
    /// </summary>
    public interface IStaffCohortAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Only the id is required and ifMatch defaults to null. The method is void, so a caller
        /// that needs the response status or headers must call the WithHttpInfo form on the next
        /// line instead.
        /// </summary>
        void DeleteStaffCohortAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteStaffCohortAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Accepts only paging and change-version range arguments, none of the field filters the
        /// Get list method takes, and returns a list of the model type.
        /// </summary>
        List<RalvoBexStaffCohortAssociation> DeletesStaffCohortAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStaffCohortAssociation>> DeletesStaffCohortAssociationsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Several optional parameters share a type, so positional calls bind by order. For
        /// example, (0, 25, 100) fills offset, limit and minChangeVersion, never
        /// educationOrganizationId, so name the filters you set. Using DateTime? and bool? lets a
        /// filter be absent instead of forced to false or DateTime.MinValue.
        /// </summary>
        List<RalvoBexStaffCohortAssociation> GetStaffCohortAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null);
        ApiResponse<List<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null);
        /// <summary>
        /// Here id is a required first argument, whereas the list method above takes id only as one
        /// more optional filter.
        /// </summary>
        RalvoBexStaffCohortAssociation GetStaffCohortAssociationsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStaffCohortAssociation> GetStaffCohortAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Takes no id, unlike the Put method, which needs both an id and the model.
        /// </summary>
        void PostStaffCohortAssociation (RalvoBexStaffCohortAssociation staffCohortAssociation);
        ApiResponse<Object> PostStaffCohortAssociationWithHttpInfo (RalvoBexStaffCohortAssociation staffCohortAssociation);
        void PutStaffCohortAssociation (string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null);
        ApiResponse<Object> PutStaffCohortAssociationWithHttpInfo (string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null);

        /// <summary>
        /// Each Async member mirrors the synchronous member of the same base name, with identical
        /// parameters and defaults. A void result becomes a bare Task and a T result becomes
        /// Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteStaffCohortAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>>DeleteStaffCohortAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexStaffCohortAssociation>> DeletesStaffCohortAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffCohortAssociation>>> DeletesStaffCohortAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffCohortAssociation>>> GetStaffCohortAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null);
        System.Threading.Tasks.Task<RalvoBexStaffCohortAssociation> GetStaffCohortAssociationsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostStaffCohortAssociationAsync (RalvoBexStaffCohortAssociation staffCohortAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>>PostStaffCohortAssociationAsyncWithHttpInfo (RalvoBexStaffCohortAssociation staffCohortAssociation);
        System.Threading.Tasks.Task PutStaffCohortAssociationAsync (string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null);
        /// <summary>
        /// The wrapper carries no model here, but async callers still get the same
        /// ApiResponse&lt;Object&gt; shape as the synchronous
        /// PutStaffCohortAssociationWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>>PutStaffCohortAssociationAsyncWithHttpInfo (string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null);
    }
}
