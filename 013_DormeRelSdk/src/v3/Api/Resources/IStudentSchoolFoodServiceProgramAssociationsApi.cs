/*
 * Declares the client contract for food service program association records, with the same six
 * operations as its sibling contracts: delete by id, list removed records, filtered list, get by
 * id, create, and replace by id. Each operation has a plain form and a WithHttpInfo form returning
 * ApiResponse, both again as async Task methods, for twenty-four members. The interface keeps no
 * state and sets no call order, and every optional argument defaults to null.
 */
using System;
using RestSharp;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources {
    /// <summary>
    /// Inherits IApiAccessor, so implementers must meet that contract too; any member added here
    /// must be added to every implementer.
    /// </summary>
    public interface IStudentSchoolFoodServiceProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Only id is required and nothing is returned. The WithHttpInfo variant returns
        /// ApiResponse&lt;Object&gt; for callers that need the response.
        /// </summary>
        void DeleteStudentSchoolFoodServiceProgramAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentSchoolFoodServiceProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Accepts paging and change-version bounds plus snapshotIdentifier, but no field filters
        /// or totalCount. It returns DeletedResource items rather than association models.
        /// </summary>
        List<DeletedResource> DeletesStudentSchoolFoodServiceProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentSchoolFoodServiceProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Unlike the other list queries here, this one has no id filter, so fetching a single
        /// record by id goes through the ById method. educationOrganizationId and
        /// programEducationOrganizationId are adjacent int? parameters: a positional call could
        /// swap them silently, so named arguments are the safer way to pass filters.
        /// directCertification is a nullable bool, so null and false are distinct values.
        /// </summary>
        List<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the plain form's parameter list. Its defaults come from this interface
        /// declaration whenever a call is made through the interface type.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null);

        /// <summary>
        /// Reads take ifNoneMatch and writes take ifMatch; both are optional and default to null.
        /// </summary>
        RalvoBexStudentSchoolFoodServiceProgramAssociation GetStudentSchoolFoodServiceProgramAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Post carries no id argument, while put below pairs an id with the model.
        /// </summary>
        void PostStudentSchoolFoodServiceProgramAssociation (RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
        ApiResponse<Object> PostStudentSchoolFoodServiceProgramAssociationWithHttpInfo (RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
        /// <summary>
        /// Requires both the id and the model; only ifMatch may be left out.
        /// </summary>
        void PutStudentSchoolFoodServiceProgramAssociation (string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentSchoolFoodServiceProgramAssociationWithHttpInfo (string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Returns a plain Task with no result; awaiting it gives completion only.
        /// </summary>
        Task DeleteStudentSchoolFoodServiceProgramAssociationByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentSchoolFoodServiceProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<DeletedResource>> DeletesStudentSchoolFoodServiceProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Has the same argument list as the synchronous list query, including the missing id
        /// filter.
        /// </summary>
        Task<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>>> GetStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null);

        Task<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Async post yields no value; the WithHttpInfo form below returns the wrapped response.
        /// </summary>
        Task PostStudentSchoolFoodServiceProgramAssociationAsync (RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
        Task<ApiResponse<Object>> PostStudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo (RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
        /// <summary>
        /// Same argument order as the synchronous put: id first, then the model, then the optional
        /// ifMatch.
        /// </summary>
        Task PutStudentSchoolFoodServiceProgramAssociationAsync (string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutStudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo (string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
