/*
 * Declares, without behaviour, the client contract for
 * studentLanguageInstructionProgramAssociations, using the Resources models namespace. Seven
 * operations each come as a plain call, an ApiResponse<T> WithHttpInfo call, and async Task forms
 * of both, fourteen members per region. The association query is the only one in these interfaces
 * with DateTime? and bool? resource filters. Nullability matters for both: null leaves a filter
 * unset, while false or a date is an explicit value.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// The operations on studentLanguageInstructionProgramAssociations, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface IStudentLanguageInstructionProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes the association's string id and an optional ifMatch and returns void. The
        /// WithHttpInfo form below is the one that returns the wrapper.
        /// </summary>
        void DeletestudentLanguageInstructionProgramAssociationById (string id, string ifMatch = null);
        /// <summary>
        /// Typed ApiResponse&lt;Object&gt; because the delete declares no typed payload; arguments
        /// are identical to the void form.
        /// </summary>
        ApiResponse<Object> DeletestudentLanguageInstructionProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// All six arguments are nullable with null defaults. The two change-version bounds are
        /// long?, wider than the int? paging values.
        /// </summary>
        List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete> DeletesStudentLanguageInstructionProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>> DeletesStudentLanguageInstructionProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Thirteen parameters follow the shared five. beginDate is DateTime?, then
        /// educationOrganizationId and programEducationOrganizationId, two adjacent int? values
        /// whose transposition in a positional call compiles silently. programName precedes
        /// programTypeDescriptor, the reverse of their order in IProgramsApi.GetPrograms.
        /// englishLearnerParticipation is bool?, so passing false is an explicit filter, while null
        /// leaves it unset. For example,
        /// GetStudentLanguageInstructionProgramAssociations(studentUniqueId: u,
        /// englishLearnerParticipation: false) sets two of thirteen.
        /// </summary>
        List<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? englishLearnerParticipation = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same thirteen parameters, in the same order and with the same null defaults, as the
        /// plain query. The list arrives inside
        /// ApiResponse&lt;List&lt;RalvoBexStudentLanguageInstructionProgramAssociation&gt;&gt;.
        /// </summary>
        ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? englishLearnerParticipation = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the string id plus optional ifNoneMatch and snapshotIdentifier. None of the
        /// composite filters of the collection query, such as beginDate or studentUniqueId, appear
        /// here.
        /// </summary>
        RalvoBexStudentLanguageInstructionProgramAssociation GetStudentLanguageInstructionProgramAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Identical arguments to the plain by-id read; the single model is wrapped in
        /// ApiResponse&lt;T&gt;.
        /// </summary>
        ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same six arguments as DeletesStudentLanguageInstructionProgramAssociations, differing
        /// only in returning key-change records.
        /// </summary>
        List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange> KeyChangesStudentLanguageInstructionProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Wraps the key-change list in ApiResponse; the parameters match the plain key-change
        /// query exactly.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>> KeyChangesStudentLanguageInstructionProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the association object, with no separate id and no ifMatch, unlike the Put
        /// form.
        /// </summary>
        void PoststudentLanguageInstructionProgramAssociation (RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        /// <summary>
        /// Same single body argument as the plain post, returning ApiResponse&lt;Object&gt; since
        /// no typed payload is declared.
        /// </summary>
        ApiResponse<Object> PoststudentLanguageInstructionProgramAssociationWithHttpInfo (RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        /// <summary>
        /// Takes the id as a separate string ahead of the association body, then the optional
        /// ifMatch. The signature does not link the id to any field of the body.
        /// </summary>
        void PutstudentLanguageInstructionProgramAssociation (string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutstudentLanguageInstructionProgramAssociationWithHttpInfo (string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Returns a bare Task, so completion is the only result. An exception from the
        /// implementation surfaces when the task is awaited.
        /// </summary>
        System.Threading.Tasks.Task DeletestudentLanguageInstructionProgramAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentLanguageInstructionProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Async form of the delete-records query, with identical parameters and the list wrapped
        /// in a Task.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>> DeletesStudentLanguageInstructionProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>>> DeletesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors the synchronous association query argument for argument. The null defaults are
        /// compiled into callers, so changing one here requires recompiling code that relies on it.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? englishLearnerParticipation = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>>> GetStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? englishLearnerParticipation = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same id, ifNoneMatch and snapshotIdentifier as the synchronous by-id read.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same arguments as the synchronous key-change query, with the result delivered through a
        /// Task.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>> KeyChangesStudentLanguageInstructionProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>>> KeyChangesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The awaited Task yields nothing. The following member is the async form that returns
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PoststudentLanguageInstructionProgramAssociationAsync (RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentLanguageInstructionProgramAssociationAsyncWithHttpInfo (RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        /// <summary>
        /// Same id, body and optional ifMatch as the synchronous Put, in the same order.
        /// </summary>
        System.Threading.Tasks.Task PutstudentLanguageInstructionProgramAssociationAsync (string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        /// <summary>
        /// Async wrapper form of the Put; its Task result is ApiResponse&lt;Object&gt; because no
        /// typed payload is declared.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentLanguageInstructionProgramAssociationAsyncWithHttpInfo (string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
