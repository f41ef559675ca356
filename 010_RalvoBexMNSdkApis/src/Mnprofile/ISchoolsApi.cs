/*
 * Declares, with no implementation, the client contract for schools, taking model types through
 * the Mnprofile models namespace. Seven operations each come as a plain call, an ApiResponse<T>
 * WithHttpInfo call, and async Task forms of both, making fourteen members in each region. The
 * query filters are nullable and default to null. Two of them are int? organisation ids, so an
 * explicit 0 is a real value, distinct from leaving the filter unset.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Mnprofile;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// The operations on schools, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface ISchoolsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes the string id and an optional ifMatch and returns nothing; the next member is the
        /// form that returns a wrapper.
        /// </summary>
        void DeleteschoolById (string id, string ifMatch = null);
        /// <summary>
        /// Typed ApiResponse&lt;Object&gt; since the delete declares no payload type; arguments
        /// match DeleteschoolById.
        /// </summary>
        ApiResponse<Object> DeleteschoolByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// All six arguments are optional. A parameterless call DeletesSchools() is valid and
        /// passes null for every one.
        /// </summary>
        List<TrackedChangesRalvoBexSchoolDelete> DeletesSchools (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSchoolDelete>> DeletesSchoolsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// schoolId and localEducationAgencyId are adjacent int? parameters, so swapping them
        /// positionally compiles without warning. GetSchools(localEducationAgencyId: 0) passes an
        /// explicit 0, which differs from the default null. titleIPartASchoolDesignationDescriptor
        /// and id follow as strings before snapshotIdentifier.
        /// </summary>
        List<RalvoBexSchool> GetSchools (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? localEducationAgencyId = null, string titleIPartASchoolDesignationDescriptor = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same ten parameters, in the same order, as GetSchools. The list arrives inside
        /// ApiResponse&lt;List&lt;RalvoBexSchool&gt;&gt;.
        /// </summary>
        ApiResponse<List<RalvoBexSchool>> GetSchoolsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? localEducationAgencyId = null, string titleIPartASchoolDesignationDescriptor = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id is a string here, while the schoolId filter of GetSchools is an int?, so neither
        /// can be passed as the other without conversion.
        /// </summary>
        RalvoBexSchool GetSchoolsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSchool> GetSchoolsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same argument list as DeletesSchools, returning key-change records instead of delete
        /// records.
        /// </summary>
        List<TrackedChangesRalvoBexSchoolKeyChange> KeyChangesSchools (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSchoolKeyChange>> KeyChangesSchoolsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the school object; there is no id or ifMatch argument, unlike Putschool.
        /// </summary>
        void Postschool (RalvoBexSchool school);
        ApiResponse<Object> PostschoolWithHttpInfo (RalvoBexSchool school);
        /// <summary>
        /// Takes the id as a separate string ahead of the school body; ifMatch is optional and
        /// last.
        /// </summary>
        void Putschool (string id, RalvoBexSchool school, string ifMatch = null);
        ApiResponse<Object> PutschoolWithHttpInfo (string id, RalvoBexSchool school, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Completion of the returned Task is the only result. An exception raised by the
        /// implementation is rethrown when the task is awaited.
        /// </summary>
        System.Threading.Tasks.Task DeleteschoolByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteschoolByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolDelete>> DeletesSchoolsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolDelete>>> DeletesSchoolsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors GetSchools exactly. A null-default change made to one of the two should be made
        /// to both to keep them aligned.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSchool>> GetSchoolsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? localEducationAgencyId = null, string titleIPartASchoolDesignationDescriptor = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchool>>> GetSchoolsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? localEducationAgencyId = null, string titleIPartASchoolDesignationDescriptor = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSchool> GetSchoolsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSchool>> GetSchoolsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolKeyChange>> KeyChangesSchoolsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolKeyChange>>> KeyChangesSchoolsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The awaited Task yields nothing; PostschoolAsyncWithHttpInfo gives the async wrapper
        /// form.
        /// </summary>
        System.Threading.Tasks.Task PostschoolAsync (RalvoBexSchool school);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostschoolAsyncWithHttpInfo (RalvoBexSchool school);
        /// <summary>
        /// Same id, body and optional ifMatch as the synchronous Putschool.
        /// </summary>
        System.Threading.Tasks.Task PutschoolAsync (string id, RalvoBexSchool school, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutschoolAsyncWithHttpInfo (string id, RalvoBexSchool school, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
