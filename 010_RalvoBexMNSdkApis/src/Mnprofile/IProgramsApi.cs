/*
 * Declares the client contract for programs as fourteen synchronous and fourteen asynchronous
 * bodiless signatures, with its model types taken through the Resources models namespace. Seven
 * operations each appear as a plain call, a WithHttpInfo call wrapped in ApiResponse<T>, and async
 * Task versions of both. The collection query carries four program-specific filters between
 * totalCount and snapshotIdentifier, all nullable with null defaults, so positional calls are easy
 * to misalign.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// The operations on programs, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface IProgramsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes a string id and an optional ifMatch. The void return means only the WithHttpInfo
        /// variant exposes the response wrapper.
        /// </summary>
        void DeleteprogramById (string id, string ifMatch = null);
        /// <summary>
        /// The payload type is Object because the delete declares no typed result; the parameters
        /// match DeleteprogramById exactly.
        /// </summary>
        ApiResponse<Object> DeleteprogramByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// offset, limit, the two long? change-version bounds, totalCount and snapshotIdentifier
        /// all default to null. Passing false for totalCount is an explicit value, distinct from
        /// leaving it null.
        /// </summary>
        List<TrackedChangesRalvoBexProgramDelete> DeletesPrograms (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramDelete>> DeletesProgramsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// programTypeDescriptor, programName, educationOrganizationId and id sit between
        /// totalCount and snapshotIdentifier. Named arguments keep a call readable:
        /// GetPrograms(programName: n, educationOrganizationId: 7) sets two of the ten parameters
        /// and leaves the other eight null.
        /// </summary>
        List<RalvoBexProgram> GetPrograms (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the same list one level deeper, inside
        /// ApiResponse&lt;List&lt;RalvoBexProgram&gt;&gt;. Its parameters mirror GetPrograms in
        /// order and type, so the two calls take identical argument lists.
        /// </summary>
        ApiResponse<List<RalvoBexProgram>> GetProgramsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// With ifNoneMatch and snapshotIdentifier both left null, the call reduces to the id
        /// alone. Both optional arguments are strings, so their order must be respected when
        /// passing them positionally.
        /// </summary>
        RalvoBexProgram GetProgramsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexProgram> GetProgramsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same argument list as DeletesPrograms; the returned element type is the key-change
        /// record instead of the delete record.
        /// </summary>
        List<TrackedChangesRalvoBexProgramKeyChange> KeyChangesPrograms (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramKeyChange>> KeyChangesProgramsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the program object, with no separate id and no ifMatch.
        /// </summary>
        void Postprogram (RalvoBexProgram program);
        ApiResponse<Object> PostprogramWithHttpInfo (RalvoBexProgram program);
        /// <summary>
        /// Takes the id as its own argument ahead of the program body, followed by the optional
        /// ifMatch.
        /// </summary>
        void Putprogram (string id, RalvoBexProgram program, string ifMatch = null);
        ApiResponse<Object> PutprogramWithHttpInfo (string id, RalvoBexProgram program, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// The async delete returns a plain Task, so awaiting it gives no value. Any exception from
        /// the implementation surfaces at the await.
        /// </summary>
        System.Threading.Tasks.Task DeleteprogramByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteprogramByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramDelete>> DeletesProgramsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramDelete>>> DeletesProgramsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors GetPrograms argument for argument. Because the two string filters,
        /// programTypeDescriptor and programName, are adjacent, swapping them in a positional call
        /// still compiles.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexProgram>> GetProgramsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgram>>> GetProgramsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexProgram> GetProgramsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgram>> GetProgramsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramKeyChange>> KeyChangesProgramsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramKeyChange>>> KeyChangesProgramsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The awaited Task carries no result. The WithHttpInfo variant below is the async form
        /// that returns ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostprogramAsync (RalvoBexProgram program);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostprogramAsyncWithHttpInfo (RalvoBexProgram program);
        /// <summary>
        /// Same id, body and optional ifMatch as Putprogram, in the same order.
        /// </summary>
        System.Threading.Tasks.Task PutprogramAsync (string id, RalvoBexProgram program, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutprogramAsyncWithHttpInfo (string id, RalvoBexProgram program, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
