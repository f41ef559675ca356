/*
 * Declares the client contract for program resources as seven operations: delete one by id, page
 * through deletion records, query with filters, read one by id, page through key-change records,
 * create, and replace. Each operation comes in four forms. The plain call returns only the
 * payload, or nothing. Its WithHttpInfo twin returns that payload inside ApiResponse. The two
 * Async forms take the same arguments and return Tasks of those same types. The interface holds no
 * state and imposes no order of calls.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Implementers must supply all 28 members, fourteen synchronous and fourteen asynchronous. The
    /// four forms of each operation keep identical parameter lists, so a caller can switch between
    /// them without rewriting arguments.
    /// </summary>
    public interface IProgramsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required and comes first, and ifMatch defaults to null. Because the return is
        /// void, a caller that needs anything from the response has to use the WithHttpInfo form
        /// below.
        /// </summary>
        void DeleteProgramById (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as DeleteProgramById. The payload type is Object because this
        /// operation declares no typed body.
        /// </summary>
        ApiResponse<Object> DeleteProgramByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Pages through deletion records using only paging, change-version and snapshot arguments,
        /// with no program field filters. Every argument is nullable and defaults to null, so
        /// DeletesPrograms(limit: 100) sets one value and leaves the other five null.
        /// </summary>
        List<TrackedChangesRalvoBexProgramDelete> DeletesPrograms (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramDelete>> DeletesProgramsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The resource filters sit between the five paging and change-version parameters and
        /// snapshotIdentifier, which comes last as in the other read methods. Positional callers
        /// depend on this order, so inserting a parameter in the middle changes the meaning of
        /// existing calls. educationOrganizationId is the only non-string filter.
        /// </summary>
        List<RalvoBexProgram> GetPrograms (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string programId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexProgram>> GetProgramsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string programId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Requires the id and returns one RalvoBexProgram rather than a list. ifNoneMatch and
        /// snapshotIdentifier are optional.
        /// </summary>
        RalvoBexProgram GetProgramsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexProgram> GetProgramsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has exactly the same parameter list as DeletesPrograms and differs only in the element
        /// type of the returned list.
        /// </summary>
        List<TrackedChangesRalvoBexProgramKeyChange> KeyChangesPrograms (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramKeyChange>> KeyChangesProgramsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the model, with no id argument and no ifMatch, unlike PutProgram.
        /// </summary>
        void PostProgram (RalvoBexProgram program);
        ApiResponse<Object> PostProgramWithHttpInfo (RalvoBexProgram program);
        /// <summary>
        /// Both id and program are required; only ifMatch can be left out.
        /// </summary>
        void PutProgram (string id, RalvoBexProgram program, string ifMatch = null);
        ApiResponse<Object> PutProgramWithHttpInfo (string id, RalvoBexProgram program, string ifMatch = null);
        
        /// <summary>
        /// The asynchronous members mirror the synchronous ones above one for one and in the same
        /// order. Task or Task&lt;T&gt; wraps the same result types, and no async member takes a
        /// CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramDelete>> DeletesProgramsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramDelete>>> DeletesProgramsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// C# binds optional-argument defaults from the static type of the call. The null defaults
        /// declared here therefore apply when calling through an IProgramsApi reference, whatever
        /// defaults an implementing class declares.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexProgram>> GetProgramsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string programId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgram>>> GetProgramsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string programId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexProgram> GetProgramsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgram>> GetProgramsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramKeyChange>> KeyChangesProgramsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramKeyChange>>> KeyChangesProgramsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// A Task with no result only signals completion when awaited. Use
        /// PostProgramAsyncWithHttpInfo to inspect the response.
        /// </summary>
        System.Threading.Tasks.Task PostProgramAsync (RalvoBexProgram program);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramAsyncWithHttpInfo (RalvoBexProgram program);
        System.Threading.Tasks.Task PutProgramAsync (string id, RalvoBexProgram program, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramAsyncWithHttpInfo (string id, RalvoBexProgram program, string ifMatch = null);
        }
}
