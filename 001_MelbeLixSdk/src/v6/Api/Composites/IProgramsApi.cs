/*
 * Declares the contract for working with RalvoBexProgram records: delete by id, list deletions,
 * list programs with filters, fetch by id, list key changes, create and replace by id. Each
 * operation has a blocking form, a blocking WithHttpInfo form returning ApiResponse, and async
 * versions of both, giving twenty-eight members that every implementer must supply. Unlike the
 * descriptor contracts, the list call filters on several program fields rather than a single
 * numeric id. The interface keeps no state and needs no call order.
 */
using System;
using System.Collections.Generic;

using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites {
    /// <summary>
    /// Derives from IApiAccessor, so an implementation must satisfy that interface as well as the
    /// members below.
    /// </summary>
    public interface IProgramsApi : IApiAccessor {
        /// <summary>
        /// ifMatch is optional and defaults to null. The void result means the WithHttpInfo form is
        /// the one to use when the response matters.
        /// </summary>
        void DeleteProgramById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteProgramByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Each parameter is nullable with a null default, so DeletesPrograms() with no arguments
        /// compiles and passes null for all six.
        /// </summary>
        List<TrackedChangesRalvoBexProgramDelete> DeletesPrograms (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramDelete>> DeletesProgramsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes eleven optional parameters, and five of its six filters are strings:
        /// programTypeDescriptor, programName, id, programId and snapshotIdentifier. Swapping two
        /// of them in a positional call still compiles, so named arguments such as
        /// GetPrograms(programName: name) keep each value in its intended parameter. Only
        /// educationOrganizationId is an int?.
        /// </summary>
        List<RalvoBexProgram> GetPrograms (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string programId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexProgram>> GetProgramsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string programId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes a required string id. The list call above also accepts an optional string id
        /// filter, along with a separate programId.
        /// </summary>
        RalvoBexProgram GetProgramsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexProgram> GetProgramsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameters as the Deletes list, returning TrackedChangesRalvoBexProgramKeyChange
        /// items.
        /// </summary>
        List<TrackedChangesRalvoBexProgramKeyChange> KeyChangesPrograms (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramKeyChange>> KeyChangesProgramsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create passes only the program model; there is no id or ifMatch argument.
        /// </summary>
        void PostProgram (RalvoBexProgram program);
        ApiResponse<Object> PostProgramWithHttpInfo (RalvoBexProgram program);
        /// <summary>
        /// The id is passed apart from the model, and ifMatch may be left out, defaulting to null.
        /// </summary>
        void PutProgram(string id, RalvoBexProgram program, string ifMatch = null);
        ApiResponse<Object> PutProgramWithHttpInfo (string id, RalvoBexProgram program, string ifMatch = null);
        /// <summary>
        /// The remaining members are Task-returning twins of the blocking ones, with identical
        /// parameters. A plain Task gives no payload, so the AsyncWithHttpInfo forms are the ones
        /// that produce an ApiResponse when awaited.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramDelete>> DeletesProgramsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramDelete>>> DeletesProgramsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexProgram>> GetProgramsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string programId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgram>>> GetProgramsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string programId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexProgram> GetProgramsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgram>> GetProgramsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramKeyChange>> KeyChangesProgramsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramKeyChange>>> KeyChangesProgramsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostProgramAsync(RalvoBexProgram program);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramAsyncWithHttpInfo (RalvoBexProgram program);
        System.Threading.Tasks.Task PutProgramAsync(string id, RalvoBexProgram program, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramAsyncWithHttpInfo (string id, RalvoBexProgram program, string ifMatch = null);
    }  
}
