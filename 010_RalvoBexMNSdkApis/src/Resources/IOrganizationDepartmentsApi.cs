/*
 * Declares the operations a client for organization department resources must offer, as an
 * interface extending IApiAccessor so callers can depend on it instead of a concrete class. Seven
 * operations are declared, each in four matching forms: a plain synchronous call, a synchronous
 * WithHttpInfo call that wraps its result in ApiResponse, an Async call returning a Task, and an
 * AsyncWithHttpInfo call returning a Task of ApiResponse. Any signature change has to be repeated
 * in all four forms and in every implementing class. Otherwise the forms drift apart and
 * implementers stop compiling. The interface itself holds no state and imposes no call order.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources {
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IOrganizationDepartmentsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes the identifier of one department as a string and an optional ifMatch string that
        /// defaults to null. A caller who leaves it out passes null, and the implementation decides
        /// what that means. The void return hides any response detail, while
        /// DeleteOrganizationDepartmentByIdWithHttpInfo returns the same outcome as ApiResponse of
        /// Object. DeletesOrganizationDepartments and KeyChangesOrganizationDepartments below share
        /// one six-parameter list: offset and limit as int?, minChangeVersion and maxChangeVersion
        /// as long?, totalCount as bool?, and snapshotIdentifier last. All six default to null, so
        /// a caller can name only the ones it sets.
        /// </summary>
        void DeleteOrganizationDepartmentById (string id, string ifMatch = null);

        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteOrganizationDepartmentByIdWithHttpInfo (string id, string ifMatch = null);
        /// <returns>List&lt;TrackedChangesRalvoBexOrganizationDepartmentDelete&gt;</returns>
        List<TrackedChangesRalvoBexOrganizationDepartmentDelete> DeletesOrganizationDepartments (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexOrganizationDepartmentDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexOrganizationDepartmentDelete>> DeletesOrganizationDepartmentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <returns>List&lt;RalvoBexOrganizationDepartment&gt;</returns>
        List<RalvoBexOrganizationDepartment> GetOrganizationDepartments (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? organizationDepartmentId = null, int? parentEducationOrganizationId = null, string academicSubjectDescriptor = null, string snapshotIdentifier = null);

        /// <returns>ApiResponse of List&lt;RalvoBexOrganizationDepartment&gt;</returns>
        ApiResponse<List<RalvoBexOrganizationDepartment>> GetOrganizationDepartmentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? organizationDepartmentId = null, int? parentEducationOrganizationId = null, string academicSubjectDescriptor = null, string snapshotIdentifier = null);
        /// <returns>RalvoBexOrganizationDepartment</returns>
        RalvoBexOrganizationDepartment GetOrganizationDepartmentsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <returns>ApiResponse of RalvoBexOrganizationDepartment</returns>
        ApiResponse<RalvoBexOrganizationDepartment> GetOrganizationDepartmentsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <returns>List&lt;TrackedChangesRalvoBexOrganizationDepartmentKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexOrganizationDepartmentKeyChange> KeyChangesOrganizationDepartments (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexOrganizationDepartmentKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexOrganizationDepartmentKeyChange>> KeyChangesOrganizationDepartmentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes a single RalvoBexOrganizationDepartment argument. Unlike PutOrganizationDepartment
        /// it has no id parameter and no ifMatch, so everything the call receives comes from the
        /// object itself. The GetOrganizationDepartments list call above places
        /// organizationDepartmentId and parentEducationOrganizationId as int? and
        /// academicSubjectDescriptor as string between totalCount and snapshotIdentifier. Because
        /// every parameter is optional, arguments passed by position bind in declaration order.
        /// Inserting a new string filter before snapshotIdentifier would therefore shift a
        /// positional snapshot argument into the filter slot without any compile error. Callers
        /// using named arguments are not affected.
        /// </summary>
        void PostOrganizationDepartment (RalvoBexOrganizationDepartment organizationDepartment);

        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostOrganizationDepartmentWithHttpInfo (RalvoBexOrganizationDepartment organizationDepartment);
        /// <summary>
        /// Takes the department identifier, the RalvoBexOrganizationDepartment object and an
        /// optional ifMatch string, in that order, matching the id-first, ifMatch-last shape of
        /// DeleteOrganizationDepartmentById. GetOrganizationDepartmentsById takes ifNoneMatch and
        /// snapshotIdentifier instead and returns one object rather than a list. The asynchronous
        /// region below repeats every synchronous member with the same parameters and defaults,
        /// changing only the return type to Task or Task of the same type. A parameter added here
        /// must also be added to PutOrganizationDepartmentWithHttpInfo,
        /// PutOrganizationDepartmentAsync and PutOrganizationDepartmentAsyncWithHttpInfo.
        /// </summary>
        void PutOrganizationDepartment (string id, RalvoBexOrganizationDepartment organizationDepartment, string ifMatch = null);

        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutOrganizationDepartmentWithHttpInfo (string id, RalvoBexOrganizationDepartment organizationDepartment, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteOrganizationDepartmentByIdAsync (string id, string ifMatch = null);

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteOrganizationDepartmentByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <returns>Task of List&lt;TrackedChangesRalvoBexOrganizationDepartmentDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexOrganizationDepartmentDelete>> DeletesOrganizationDepartmentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexOrganizationDepartmentDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexOrganizationDepartmentDelete>>> DeletesOrganizationDepartmentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <returns>Task of List&lt;RalvoBexOrganizationDepartment&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexOrganizationDepartment>> GetOrganizationDepartmentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? organizationDepartmentId = null, int? parentEducationOrganizationId = null, string academicSubjectDescriptor = null, string snapshotIdentifier = null);

        /// <returns>Task of ApiResponse (List&lt;RalvoBexOrganizationDepartment&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexOrganizationDepartment>>> GetOrganizationDepartmentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? organizationDepartmentId = null, int? parentEducationOrganizationId = null, string academicSubjectDescriptor = null, string snapshotIdentifier = null);
        /// <returns>Task of RalvoBexOrganizationDepartment</returns>
        System.Threading.Tasks.Task<RalvoBexOrganizationDepartment> GetOrganizationDepartmentsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <returns>Task of ApiResponse (RalvoBexOrganizationDepartment)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexOrganizationDepartment>> GetOrganizationDepartmentsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <returns>Task of List&lt;TrackedChangesRalvoBexOrganizationDepartmentKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexOrganizationDepartmentKeyChange>> KeyChangesOrganizationDepartmentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexOrganizationDepartmentKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexOrganizationDepartmentKeyChange>>> KeyChangesOrganizationDepartmentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostOrganizationDepartmentAsync (RalvoBexOrganizationDepartment organizationDepartment);

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostOrganizationDepartmentAsyncWithHttpInfo (RalvoBexOrganizationDepartment organizationDepartment);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutOrganizationDepartmentAsync (string id, RalvoBexOrganizationDepartment organizationDepartment, string ifMatch = null);

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutOrganizationDepartmentAsyncWithHttpInfo (string id, RalvoBexOrganizationDepartment organizationDepartment, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
