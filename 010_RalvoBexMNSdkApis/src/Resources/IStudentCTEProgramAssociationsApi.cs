/*
 * Declares the student CTE program association operations for an implementing class: a delete by
 * id, a Deletes list, a filtered Get list, a Get by id, a KeyChanges list, a Post and a Put. The
 * synchronous region holds a plain and a WithHttpInfo form of each, and the asynchronous region
 * holds a Task-returning counterpart to each synchronous member. Each operation therefore has four
 * members in total. Via IApiAccessor, implementers must also supply that interface's members.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// The operations on studentCTEProgramAssociations, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface IStudentCTEProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// id has no default and ifMatch does, so the shortest call passes only id. A space before
        /// the parameter list does not change the signature.
        /// </summary>
        void DeleteStudentCTEProgramAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentCTEProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Six optional parameters, all null by default. minChangeVersion and maxChangeVersion are
        /// both long?, so swapping them positionally compiles, and naming them, as in
        /// minChangeVersion: 10, maxChangeVersion: 50, avoids that.
        /// </summary>
        List<TrackedChangesRalvoBexStudentCTEProgramAssociationDelete> DeletesStudentCTEProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentCTEProgramAssociationDelete>> DeletesStudentCTEProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Twelve optional parameters, with no id or endDate filter here. educationOrganizationId
        /// and programEducationOrganizationId are adjacent int? values, so a positional call such
        /// as (..., 255901, 255950, ...) depends on their order. programName,
        /// programTypeDescriptor, studentUniqueId and snapshotIdentifier are all strings, so
        /// reordering them also compiles silently.
        /// </summary>
        List<RalvoBexStudentCTEProgramAssociation> GetStudentCTEProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentCTEProgramAssociation>> GetStudentCTEProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is required; ifNoneMatch and snapshotIdentifier are optional strings in that order,
        /// so a lone second positional string lands in ifNoneMatch.
        /// </summary>
        RalvoBexStudentCTEProgramAssociation GetStudentCTEProgramAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentCTEProgramAssociation> GetStudentCTEProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameter list and order as the Deletes list above; only the returned element type
        /// differs.
        /// </summary>
        List<TrackedChangesRalvoBexStudentCTEProgramAssociationKeyChange> KeyChangesStudentCTEProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentCTEProgramAssociationKeyChange>> KeyChangesStudentCTEProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes just the association object, with no default and no id, unlike Put.
        /// </summary>
        void PostStudentCTEProgramAssociation (RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation);
        ApiResponse<Object> PostStudentCTEProgramAssociationWithHttpInfo (RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation);
        /// <summary>
        /// id and the body object are both required, passed separately; ifMatch alone defaults to
        /// null.
        /// </summary>
        void PutStudentCTEProgramAssociation (string id, RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentCTEProgramAssociationWithHttpInfo (string id, RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Task types are written in full because this file has no using directive for
        /// System.Threading.Tasks. Each async member mirrors a synchronous one above with identical
        /// parameters and defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentCTEProgramAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentCTEProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns the same list as the synchronous Deletes, wrapped in a Task, and takes the same
        /// six parameters.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentCTEProgramAssociationDelete>> DeletesStudentCTEProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentCTEProgramAssociationDelete>>> DeletesStudentCTEProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the twelve parameters of the synchronous Get in the same order, so the same
        /// positional pitfalls with the int? and string arguments apply.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentCTEProgramAssociation>> GetStudentCTEProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentCTEProgramAssociation>>> GetStudentCTEProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentCTEProgramAssociation> GetStudentCTEProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentCTEProgramAssociation>> GetStudentCTEProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentCTEProgramAssociationKeyChange>> KeyChangesStudentCTEProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentCTEProgramAssociationKeyChange>>> KeyChangesStudentCTEProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentCTEProgramAssociationAsync (RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentCTEProgramAssociationAsyncWithHttpInfo (RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation);
        System.Threading.Tasks.Task PutStudentCTEProgramAssociationAsync (string id, RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentCTEProgramAssociationAsyncWithHttpInfo (string id, RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
