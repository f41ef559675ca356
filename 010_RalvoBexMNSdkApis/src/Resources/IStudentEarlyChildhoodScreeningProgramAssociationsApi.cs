/*
 * Declares the client-side contract for one resource collection: delete a record by id, page
 * through deletion entries and key-change entries within a change-version window, list records
 * with optional filters, read one record by id, and create or replace a record. Each operation is
 * declared four times: synchronous or Task-returning, and either returning only the payload or an
 * ApiResponse wrapper around it. The caller chooses between blocking and awaiting, and between the
 * bare result and the wrapper. Every argument after the required id or model is optional and
 * defaults to null.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// A class implementing this interface must provide all twenty-eight members here plus anything
    /// IApiAccessor declares, so adding a member here breaks every implementer until it is added
    /// there too.
    /// </summary>
    public interface IStudentEarlyChildhoodScreeningProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The ifMatch = null default applies only when the call is made through this interface
        /// type. A class implementing it may declare different defaults, and those apply when the
        /// call is made through the class type.
        /// </summary>
        void DeleteStudentEarlyChildhoodScreeningProgramAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// The plain delete returns void, so this WithHttpInfo twin is the only synchronous delete
        /// that hands back a result object, an ApiResponse&lt;Object&gt;.
        /// </summary>
        ApiResponse<Object> DeleteStudentEarlyChildhoodScreeningProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six parameters are nullable and optional, so a caller can leave any of them unset
        /// instead of inventing a value such as 0. A positional call like (0, 100) sets only offset
        /// and limit. To set only snapshotIdentifier, pass it by name.
        /// </summary>
        List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete> DeletesStudentEarlyChildhoodScreeningProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes exactly the same six parameters in the same order as the plain deletes query, so a
        /// change to one signature has to be copied to the other.
        /// </summary>
        ApiResponse<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete>> DeletesStudentEarlyChildhoodScreeningProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fourteen optional parameters in a fixed order: paging, version window and totalCount
        /// first, then the filters, with snapshotIdentifier last. A positional call like (null, 25)
        /// sets only limit, so filters are clearest passed by name, for example studentUniqueId:
        /// value. Inserting a parameter anywhere but the end would rebind existing positional
        /// callers.
        /// </summary>
        List<MnStudentEarlyChildhoodScreeningProgramAssociation> GetStudentEarlyChildhoodScreeningProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyChildhoodScreenerDescriptor = null, string earlyChildhoodScreeningExitStatusDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same fourteen parameters as the plain list query, with the list wrapped in ApiResponse.
        /// </summary>
        ApiResponse<List<MnStudentEarlyChildhoodScreeningProgramAssociation>> GetStudentEarlyChildhoodScreeningProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyChildhoodScreenerDescriptor = null, string earlyChildhoodScreeningExitStatusDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is the only required argument; ifNoneMatch and snapshotIdentifier may be left null.
        /// Unlike the list query, this returns a single model.
        /// </summary>
        MnStudentEarlyChildhoodScreeningProgramAssociation GetStudentEarlyChildhoodScreeningProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<MnStudentEarlyChildhoodScreeningProgramAssociation> GetStudentEarlyChildhoodScreeningProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same parameter list as the deletes query. Only the element type of the
        /// returned list differs: the KeyChange tracked-changes type instead of the Delete one.
        /// </summary>
        List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange> KeyChangesStudentEarlyChildhoodScreeningProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange>> KeyChangesStudentEarlyChildhoodScreeningProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, with no id and no ifMatch parameter, and returns nothing, unlike
        /// the put below.
        /// </summary>
        void PostStudentEarlyChildhoodScreeningProgramAssociation(MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation);
        ApiResponse<Object> PostStudentEarlyChildhoodScreeningProgramAssociationWithHttpInfo(MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation);
        /// <summary>
        /// Argument order is id, model, then optional ifMatch. Because id and ifMatch are both
        /// strings, passing them in each other's positions still compiles, so name them when in
        /// doubt.
        /// </summary>
        void PutStudentEarlyChildhoodScreeningProgramAssociation(string id, MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentEarlyChildhoodScreeningProgramAssociationWithHttpInfo(string id, MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each async member has the same parameters as its synchronous counterpart. Void
        /// operations return a bare Task and the others return Task&lt;T&gt;. None of them accepts
        /// a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentEarlyChildhoodScreeningProgramAssociationByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// The suffix order here is AsyncWithHttpInfo, not WithHttpInfoAsync; keep that pattern
        /// when adding members.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentEarlyChildhoodScreeningProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete>> DeletesStudentEarlyChildhoodScreeningProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete>>> DeletesStudentEarlyChildhoodScreeningProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields the same List type the synchronous list query returns, and it takes
        /// the same fourteen optional parameters in the same order.
        /// </summary>
        System.Threading.Tasks.Task<List<MnStudentEarlyChildhoodScreeningProgramAssociation>> GetStudentEarlyChildhoodScreeningProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyChildhoodScreenerDescriptor = null, string earlyChildhoodScreeningExitStatusDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<MnStudentEarlyChildhoodScreeningProgramAssociation>>> GetStudentEarlyChildhoodScreeningProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyChildhoodScreenerDescriptor = null, string earlyChildhoodScreeningExitStatusDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MnStudentEarlyChildhoodScreeningProgramAssociation> GetStudentEarlyChildhoodScreeningProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<MnStudentEarlyChildhoodScreeningProgramAssociation>> GetStudentEarlyChildhoodScreeningProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the six-parameter list of the deletes query; the awaited result is the KeyChange
        /// list.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange>> KeyChangesStudentEarlyChildhoodScreeningProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange>>> KeyChangesStudentEarlyChildhoodScreeningProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentEarlyChildhoodScreeningProgramAssociationAsync(MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentEarlyChildhoodScreeningProgramAssociationAsyncWithHttpInfo(MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation);
        /// <summary>
        /// As with the synchronous put, id and model are required and ifMatch is optional and last.
        /// </summary>
        System.Threading.Tasks.Task PutStudentEarlyChildhoodScreeningProgramAssociationAsync(string id, MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentEarlyChildhoodScreeningProgramAssociationAsyncWithHttpInfo(string id, MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
