/*
 * Declares, for the RalvoBexStudentProgramAssociation model, the same client shape as
 * IStudentParticipationCodeDescriptorsApi: seven operations, each with a plain form and a
 * WithHttpInfo form. A synchronous region is mirrored by an asynchronous one. The list-records
 * call differs by taking six optional filters instead of one: a DateTime?, two int? values and
 * three strings. The two change lists return TrackedChanges element types, one for deletions and
 * one for key changes.
 */
using MelbeLix.Sdk.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CompositeModels = MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// An implementer must provide all 28 members plus whatever IApiAccessor declares. No id
    /// parameter carries a default, so every single-record operation requires one.
    /// </summary>
    public interface IStudentProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// ifMatch is the only optional argument. When it is omitted, null is passed.
        /// </summary>
        void DeleteStudentProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, minChangeVersion and maxChangeVersion are long?, and
        /// totalCount is bool?, all defaulting to null. For example,
        /// DeletesStudentProgramAssociations(0, 25) sets offset 0 and limit 25 and leaves the other
        /// four null.
        /// </summary>
        List<CompositeModels.TrackedChangesRalvoBexStudentProgramAssociationDelete> DeletesStudentProgramAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<CompositeModels.TrackedChangesRalvoBexStudentProgramAssociationDelete>> DeletesStudentProgramAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// The six filters sit between totalCount and snapshotIdentifier, making snapshotIdentifier
        /// the twelfth parameter. GetStudentProgramAssociations(limit: 10, programName: name)
        /// leaves the other ten arguments null. An omitted beginDate is null, which is distinct
        /// from DateTime.MinValue.
        /// </summary>
        List<CompositeModels.RalvoBexStudentProgramAssociation> GetStudentProgramAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), int? programEducationOrganizationId = default(int?), string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        ApiResponse<List<CompositeModels.RalvoBexStudentProgramAssociation>> GetStudentProgramAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), int? programEducationOrganizationId = default(int?), string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single model. Only id is required; ifNoneMatch and snapshotIdentifier default
        /// to null.
        /// </summary>
        CompositeModels.RalvoBexStudentProgramAssociation GetStudentProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<CompositeModels.RalvoBexStudentProgramAssociation> GetStudentProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same six parameters, in the same order, as DeletesStudentProgramAssociations.
        /// Only the element type of the returned list differs.
        /// </summary>
        List<CompositeModels.TrackedChangesRalvoBexStudentProgramAssociationKeyChange> KeyChangesStudentProgramAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<CompositeModels.TrackedChangesRalvoBexStudentProgramAssociationKeyChange>> KeyChangesStudentProgramAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model. Put takes a string id first and the model second, so swapping the
        /// arguments fails to compile.
        /// </summary>
        void PostStudentProgramAssociation(CompositeModels.RalvoBexStudentProgramAssociation studentProgramAssociation);
        ApiResponse<object> PostStudentProgramAssociationWithHttpInfo(CompositeModels.RalvoBexStudentProgramAssociation studentProgramAssociation);
        /// <summary>
        /// ifMatch comes last and defaults to null, so a call with just id and model passes null
        /// for it.
        /// </summary>
        void PutStudentProgramAssociation(string id, CompositeModels.RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentProgramAssociationWithHttpInfo(string id, CompositeModels.RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each asynchronous member repeats the parameters and defaults of its synchronous
        /// counterpart. A void return becomes Task, and a returned T becomes Task&lt;T&gt;.
        /// </summary>
        Task DeleteStudentProgramAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStudentProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<CompositeModels.TrackedChangesRalvoBexStudentProgramAssociationDelete>> DeletesStudentProgramAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        Task<ApiResponse<List<CompositeModels.TrackedChangesRalvoBexStudentProgramAssociationDelete>>> DeletesStudentProgramAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Nothing in the language ties this twelve-parameter list to the synchronous one. A filter
        /// added to one must be added to the other by hand for the pair to keep matching.
        /// </summary>
        Task<List<CompositeModels.RalvoBexStudentProgramAssociation>> GetStudentProgramAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), int? programEducationOrganizationId = default(int?), string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<CompositeModels.RalvoBexStudentProgramAssociation>>> GetStudentProgramAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), int? programEducationOrganizationId = default(int?), string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting yields one model. id is required, and the other two arguments default to null.
        /// </summary>
        Task<CompositeModels.RalvoBexStudentProgramAssociation> GetStudentProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<CompositeModels.RalvoBexStudentProgramAssociation>> GetStudentProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<CompositeModels.TrackedChangesRalvoBexStudentProgramAssociationKeyChange>> KeyChangesStudentProgramAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        Task<ApiResponse<List<CompositeModels.TrackedChangesRalvoBexStudentProgramAssociationKeyChange>>> KeyChangesStudentProgramAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// The returned Task completes with no value.
        /// PostStudentProgramAssociationAsyncWithHttpInfo yields ApiResponse&lt;object&gt; instead.
        /// </summary>
        Task PostStudentProgramAssociationAsync(CompositeModels.RalvoBexStudentProgramAssociation studentProgramAssociation);
        Task<ApiResponse<object>> PostStudentProgramAssociationAsyncWithHttpInfo(CompositeModels.RalvoBexStudentProgramAssociation studentProgramAssociation);
        /// <summary>
        /// Defaults are compiled into call sites, so a changed ifMatch default reaches callers only
        /// after they are rebuilt.
        /// </summary>
        Task PutStudentProgramAssociationAsync(string id, CompositeModels.RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentProgramAssociationAsyncWithHttpInfo(string id, CompositeModels.RalvoBexStudentProgramAssociation studentProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
