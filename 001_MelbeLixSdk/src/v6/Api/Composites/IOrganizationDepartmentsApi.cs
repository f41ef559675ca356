/*
 * Declares the client contract for organization department records. It offers a filterable paged
 * list read, a read by id, Post to create, Put by id to replace, delete by id, and feeds of
 * tracked deletions and key changes. Each operation has four members: synchronous and
 * asynchronous, each with a plain result or an ApiResponse wrapper from the WithHttpInfo variants.
 * The parameter lists match between a synchronous member and its async twin. The interface holds
 * no state and needs no call order.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// As an IApiAccessor subtype, an implementation must provide that contract's members too;
    /// editing a member here forces matching edits in every implementer.
    /// </summary>
    public interface IOrganizationDepartmentsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required; ifMatch defaults to null. The WithHttpInfo twin returns
        /// ApiResponse&lt;Object&gt; instead of void.
        /// </summary>
        void DeleteOrganizationDepartmentById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteOrganizationDepartmentByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six parameters are optional and default to null, with long? change-version bounds
        /// between the int? paging pair and the bool? totalCount.
        /// </summary>
        List<TrackedChangesRalvoBexOrganizationDepartmentDelete> DeletesOrganizationDepartments(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexOrganizationDepartmentDelete>> DeletesOrganizationDepartmentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes nine parameters. After the five shared ones come organizationDepartmentId and
        /// parentEducationOrganizationId (both int?), then academicSubjectDescriptor (string), then
        /// snapshotIdentifier. A call such as GetOrganizationDepartments(0, 10) binds offset 0 and
        /// limit 10, leaving seven null. Filtering by parentEducationOrganizationId alone is
        /// clearest with a named argument.
        /// </summary>
        List<RalvoBexOrganizationDepartment> GetOrganizationDepartments(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? organizationDepartmentId = null, int? parentEducationOrganizationId = null, string academicSubjectDescriptor = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexOrganizationDepartment>> GetOrganizationDepartmentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? organizationDepartmentId = null, int? parentEducationOrganizationId = null, string academicSubjectDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one model for the required string id, with ifNoneMatch and snapshotIdentifier
        /// optional.
        /// </summary>
        RalvoBexOrganizationDepartment GetOrganizationDepartmentsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexOrganizationDepartment> GetOrganizationDepartmentsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Matches the deletes feed's parameters exactly, differing only in its key-change entry
        /// type.
        /// </summary>
        List<TrackedChangesRalvoBexOrganizationDepartmentKeyChange> KeyChangesOrganizationDepartments(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexOrganizationDepartmentKeyChange>> KeyChangesOrganizationDepartmentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes the model alone; Put below adds a required id first and an optional ifMatch
        /// last.
        /// </summary>
        void PostOrganizationDepartment(RalvoBexOrganizationDepartment organizationDepartment);
        ApiResponse<Object> PostOrganizationDepartmentWithHttpInfo(RalvoBexOrganizationDepartment organizationDepartment);
        void PutOrganizationDepartment(string id, RalvoBexOrganizationDepartment organizationDepartment, string ifMatch = null);
        ApiResponse<Object> PutOrganizationDepartmentWithHttpInfo(string id, RalvoBexOrganizationDepartment organizationDepartment, string ifMatch = null);
        /// <summary>
        /// The async members mirror the synchronous ones above one for one, with Task replacing
        /// void and Task&lt;T&gt; replacing T.
        /// </summary>
        System.Threading.Tasks.Task DeleteOrganizationDepartmentByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteOrganizationDepartmentByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexOrganizationDepartmentDelete>> DeletesOrganizationDepartmentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexOrganizationDepartmentDelete>>> DeletesOrganizationDepartmentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps all nine list parameters in the synchronous order, so positional arguments carry
        /// over unchanged.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexOrganizationDepartment>> GetOrganizationDepartmentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? organizationDepartmentId = null, int? parentEducationOrganizationId = null, string academicSubjectDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexOrganizationDepartment>>> GetOrganizationDepartmentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? organizationDepartmentId = null, int? parentEducationOrganizationId = null, string academicSubjectDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexOrganizationDepartment> GetOrganizationDepartmentsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexOrganizationDepartment>> GetOrganizationDepartmentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexOrganizationDepartmentKeyChange>> KeyChangesOrganizationDepartmentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexOrganizationDepartmentKeyChange>>> KeyChangesOrganizationDepartmentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostOrganizationDepartmentAsync(RalvoBexOrganizationDepartment organizationDepartment);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostOrganizationDepartmentAsyncWithHttpInfo(RalvoBexOrganizationDepartment organizationDepartment);
        /// <summary>
        /// When called through this interface, the null defaults declared here apply, whatever
        /// defaults the implementing class declares, because C# binds defaults to the static type.
        /// </summary>
        System.Threading.Tasks.Task PutOrganizationDepartmentAsync(string id, RalvoBexOrganizationDepartment organizationDepartment, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutOrganizationDepartmentAsyncWithHttpInfo(string id, RalvoBexOrganizationDepartment organizationDepartment, string ifMatch = null);
    }
}
