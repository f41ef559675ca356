/*
 * Declares the contract for RalvoBexOrganizationDepartment records: delete, create or replace one
 * record, read one or a filtered list, fetch partitions, and list TrackedChanges delete and
 * key-change entries. Each operation has four forms. These are a plain synchronous method, a
 * WithHttpInfo variant returning ApiResponse around the same result type (ApiResponse<Object>
 * where the plain form is void), and Task-returning async versions of both with matching
 * parameters. The list and partition methods take many optional filters. In those two, useSnapshot
 * sits before the last two filters instead of at the end, so named arguments are the reliable way
 * to call them.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// An implementing class must also satisfy IApiAccessor and provide every member listed. Adding
    /// or reordering a parameter here means changing its WithHttpInfo and async partners the same
    /// way.
    /// </summary>
    public interface IOrganizationDepartmentsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes the record chosen by id, and ifMatch is optional. The void return leaves the
        /// caller no response value, which the WithHttpInfo form below supplies as
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteOrganizationDepartmentById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteOrganizationDepartmentByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists TrackedChanges delete entries. Its six parameters (offset, limit, the
        /// change-version window, totalCount, useSnapshot) all default to null, and the signature
        /// does not require minChangeVersion to be at most maxChangeVersion.
        /// </summary>
        List<TrackedChangesRalvoBexOrganizationDepartmentDelete> DeletesOrganizationDepartments(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexOrganizationDepartmentDelete>> DeletesOrganizationDepartmentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes eighteen optional parameters: offset/limit and pageToken/pageSize paging, the
        /// change-version window, totalCount, and field filters. For long?,
        /// organizationDepartmentId = default and parentEducationOrganizationId = default are both
        /// null, so a bare call filters on nothing. useSnapshot is sixteenth, followed by
        /// educationOrganizationIdentificationSystemDescriptor and identificationCode, both
        /// strings. A positional call with sixteen string-or-bool values can therefore misplace one
        /// without a compile error. Appending a new filter after identificationCode keeps existing
        /// positional calls valid. Inserting one earlier shifts every later argument.
        /// </summary>
        List<RalvoBexOrganizationDepartment> GetOrganizationDepartments(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? organizationDepartmentId = default, long? parentEducationOrganizationId = default, string academicSubjectDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        ApiResponse<List<RalvoBexOrganizationDepartment>> GetOrganizationDepartmentsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? organizationDepartmentId = default, long? parentEducationOrganizationId = default, string academicSubjectDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        /// <summary>
        /// Reads one record by id, with ifNoneMatch and then useSnapshot as optional trailing
        /// arguments.
        /// </summary>
        RalvoBexOrganizationDepartment GetOrganizationDepartmentsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexOrganizationDepartment> GetOrganizationDepartmentsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns InlineResponse200 rather than a list. number replaces the paging arguments and
        /// totalCount, and the same filters follow in the list's order, including useSnapshot as
        /// twelfth of fourteen before the two identification filters.
        /// </summary>
        InlineResponse200 GetOrganizationDepartmentsPartitions(int? number = default, long? minChangeVersion = null, long? maxChangeVersion = null, long? organizationDepartmentId = default, long? parentEducationOrganizationId = default, string academicSubjectDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        ApiResponse<InlineResponse200> GetOrganizationDepartmentsPartitionsWithHttpInfo(int? number = default, long? minChangeVersion = null, long? maxChangeVersion = null, long? organizationDepartmentId = default, long? parentEducationOrganizationId = default, string academicSubjectDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        /// <summary>
        /// Same six parameters as the delete listing, returning
        /// TrackedChangesRalvoBexOrganizationDepartmentKeyChange entries instead.
        /// </summary>
        List<TrackedChangesRalvoBexOrganizationDepartmentKeyChange> KeyChangesOrganizationDepartments(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexOrganizationDepartmentKeyChange>> KeyChangesOrganizationDepartmentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Sends a whole record with no separate id or ifMatch argument, which is what sets
        /// creation apart from replacement in these signatures.
        /// </summary>
        void PostOrganizationDepartment(RalvoBexOrganizationDepartment organizationDepartment);
        ApiResponse<Object> PostOrganizationDepartmentWithHttpInfo(RalvoBexOrganizationDepartment organizationDepartment);
        /// <summary>
        /// Replaces the record named by id with the given body, followed by an optional ifMatch.
        /// The id argument and any id inside the body are independent values here.
        /// </summary>
        void PutOrganizationDepartment(string id, RalvoBexOrganizationDepartment organizationDepartment, string ifMatch = null);
        ApiResponse<Object> PutOrganizationDepartmentWithHttpInfo(string id, RalvoBexOrganizationDepartment organizationDepartment, string ifMatch = null);
        /// <summary>
        /// The async members below repeat the synchronous ones one for one, in the same order and
        /// with the same parameters and defaults. They return Task for void forms and Task&lt;T&gt;
        /// otherwise.
        /// </summary>
        System.Threading.Tasks.Task DeleteOrganizationDepartmentByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteOrganizationDepartmentByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexOrganizationDepartmentDelete>> DeletesOrganizationDepartmentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexOrganizationDepartmentDelete>>> DeletesOrganizationDepartmentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Repeats the eighteen-parameter list of the synchronous version, so the same caution
        /// about useSnapshot's position and named arguments applies.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexOrganizationDepartment>> GetOrganizationDepartmentsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? organizationDepartmentId = default, long? parentEducationOrganizationId = default, string academicSubjectDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexOrganizationDepartment>>> GetOrganizationDepartmentsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? organizationDepartmentId = default, long? parentEducationOrganizationId = default, string academicSubjectDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        System.Threading.Tasks.Task<RalvoBexOrganizationDepartment> GetOrganizationDepartmentsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexOrganizationDepartment>> GetOrganizationDepartmentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Uses the fourteen partition parameters in the synchronous order and resolves to
        /// InlineResponse200.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetOrganizationDepartmentsPartitionsAsync(int? number = default, long? minChangeVersion = null, long? maxChangeVersion = null, long? organizationDepartmentId = default, long? parentEducationOrganizationId = default, string academicSubjectDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetOrganizationDepartmentsPartitionsAsyncWithHttpInfo(int? number = default, long? minChangeVersion = null, long? maxChangeVersion = null, long? organizationDepartmentId = default, long? parentEducationOrganizationId = default, string academicSubjectDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexOrganizationDepartmentKeyChange>> KeyChangesOrganizationDepartmentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexOrganizationDepartmentKeyChange>>> KeyChangesOrganizationDepartmentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task PostOrganizationDepartmentAsync(RalvoBexOrganizationDepartment organizationDepartment);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostOrganizationDepartmentAsyncWithHttpInfo(RalvoBexOrganizationDepartment organizationDepartment);
        /// <summary>
        /// The async Put keeps ifMatch after the body, as the synchronous Put does. Its
        /// WithHttpInfo partner resolves to ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PutOrganizationDepartmentAsync(string id, RalvoBexOrganizationDepartment organizationDepartment, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutOrganizationDepartmentAsyncWithHttpInfo(string id, RalvoBexOrganizationDepartment organizationDepartment, string ifMatch = null);
    }
}
