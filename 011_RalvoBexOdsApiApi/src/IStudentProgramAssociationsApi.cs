/*
 * Declares delete, deleted-listing, filtered listing, get-by-id, post and put operations for
 * student program association records, each offered synchronously and as a Task, and each with a
 * plain result or an ApiResponse wrapper. The list call takes date, numeric and string filters
 * besides paging and change-version bounds.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Any implementer has to supply all twenty-four members; changing a parameter list here means
    /// changing it in the synchronous, async and WithHttpInfo forms alike to keep the four forms of
    /// an operation matching.
    /// </summary>
    public interface IStudentProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing; id is required and ifMatch optional. The WithHttpInfo form takes the
        /// same two arguments and returns ApiResponse&lt;Object&gt; instead.
        /// </summary>
        void DeleteStudentProgramAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Paging is int? while the change-version bounds are long?, so a version above
        /// int.MaxValue, 2,147,483,647, still fits; none of the five arguments is required.
        /// </summary>
        List<DeletedResource> DeletesStudentProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Twelve optional parameters. educationOrganizationId and programEducationOrganizationId
        /// are adjacent int? values, and programName, programTypeDescriptor and studentUniqueId
        /// adjacent strings, so swapped positional arguments still compile; use named arguments.
        /// beginDate is DateTime?, and this list offers no id filter.
        /// </summary>
        List<RalvoBexStudentProgramAssociation> GetStudentProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentProgramAssociation>> GetStudentProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Requires the string id; ifNoneMatch and snapshotIdentifier are optional and both default
        /// to null.
        /// </summary>
        RalvoBexStudentProgramAssociation GetStudentProgramAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentProgramAssociation> GetStudentProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostStudentProgramAssociation (RalvoBexStudentProgramAssociation studentProgramAssociation);
        ApiResponse<Object> PostStudentProgramAssociationWithHttpInfo (RalvoBexStudentProgramAssociation studentProgramAssociation);
        /// <summary>
        /// Put needs both the id and the model, in that order, with ifMatch optional; Post above
        /// needs only the model.
        /// </summary>
        void PutStudentProgramAssociation (string id, RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentProgramAssociationWithHttpInfo (string id, RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null);
        /// <summary>
        /// The Task-returning members repeat the synchronous list one for one, with identical
        /// parameters and null defaults, so each operation here has four callable forms.
        /// </summary>
        Task DeleteStudentProgramAssociationByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesStudentProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesStudentProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Defaults in an interface apply only when calling through the interface type; a call on
        /// the implementing class uses that class's own defaults, so keep both null for beginDate
        /// and the other filters.
        /// </summary>
        Task<List<RalvoBexStudentProgramAssociation>> GetStudentProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentProgramAssociation>>> GetStudentProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        Task<RalvoBexStudentProgramAssociation> GetStudentProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentProgramAssociation>> GetStudentProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostStudentProgramAssociationAsync (RalvoBexStudentProgramAssociation studentProgramAssociation);
        Task<ApiResponse<Object>> PostStudentProgramAssociationAsyncWithHttpInfo (RalvoBexStudentProgramAssociation studentProgramAssociation);
        Task PutStudentProgramAssociationAsync (string id, RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutStudentProgramAssociationAsyncWithHttpInfo (string id, RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null);
    }
}
