/*
 * Declares the client contract for RalvoBexStudentProgramAssociation records with the same six
 * operations as the parent-association interface: delete by id, Deletes listing, filtered query,
 * fetch by id, create and replace. Each operation has plain and WithHttpInfo forms, in both
 * synchronous and Task-based async versions, for 24 members. The System import is needed only for
 * the DateTime? beginDate filter. Optional arguments all default to null, so each filter can be
 * omitted independently.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using System;
using System.Collections.Generic;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Implementers must cover IApiAccessor's members as well as every signature declared here.
    /// </summary>
    public interface IStudentProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Only the id is required; passing null for ifMatch is the default case.
        /// </summary>
        void DeleteStudentProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deletes takes the four paging and change-version arguments but no field filters, and it
        /// returns full RalvoBexStudentProgramAssociation objects.
        /// </summary>
        System.Collections.Generic.List<RalvoBexStudentProgramAssociation> DeletesStudentProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStudentProgramAssociation>> DeletesStudentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// This query has eleven optional parameters and, unlike the parent-association query, no
        /// id filter. beginDate is a nullable DateTime, and the two organization filters are
        /// nullable ints, so a value such as educationOrganizationId: 255901 is passed as a number,
        /// not a string. Keep this order identical in the WithHttpInfo and async counterparts,
        /// because positional callers depend on it.
        /// </summary>
        System.Collections.Generic.List<RalvoBexStudentProgramAssociation> GetStudentProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null);
        ApiResponse<List<RalvoBexStudentProgramAssociation>> GetStudentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null);
        /// <summary>
        /// Fetches one record by string id and returns the record itself, not a list.
        /// </summary>
        RalvoBexStudentProgramAssociation GetStudentProgramAssociationsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStudentProgramAssociation> GetStudentProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// The resource object is the only argument; no id is passed separately when creating.
        /// </summary>
        void PostStudentProgramAssociation(RalvoBexStudentProgramAssociation studentProgramAssociation);
        /// <summary>
        /// The plain create is void, so this variant exposes the call's outcome as
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        ApiResponse<object> PostStudentProgramAssociationWithHttpInfo(RalvoBexStudentProgramAssociation studentProgramAssociation);
        /// <summary>
        /// Replace needs both the id and the full resource object; ifMatch is optional.
        /// </summary>
        void PutStudentProgramAssociation(string id, RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentProgramAssociationWithHttpInfo(string id, RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null);
        /// <summary>
        /// Async variants return Task or Task&lt;T&gt; and otherwise repeat the synchronous
        /// signatures exactly, defaults included.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentProgramAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentProgramAssociation>> DeletesStudentProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStudentProgramAssociation>>> DeletesStudentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentProgramAssociation>> GetStudentProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStudentProgramAssociation>>> GetStudentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null);
        System.Threading.Tasks.Task<RalvoBexStudentProgramAssociation> GetStudentProgramAssociationsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentProgramAssociation>> GetStudentProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostStudentProgramAssociationAsync(RalvoBexStudentProgramAssociation studentProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentProgramAssociationAsyncWithHttpInfo(RalvoBexStudentProgramAssociation studentProgramAssociation);
        System.Threading.Tasks.Task PutStudentProgramAssociationAsync(string id, RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null);
    }
}
