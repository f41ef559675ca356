/*
 * Declares the client contract for the program resource, built on RalvoBexProgram models. It has
 * the same seven operations as the two descriptor interfaces: single delete, deletion feed, list
 * read, single read, key-change feed, create and update. Each operation has sync and async forms,
 * and each of those has a bare and an ApiResponse form. The list read is the one that differs,
 * because it filters on several program fields instead of one int id. Optional arguments default
 * to null, and the interface itself carries no state.
 */
using RestSharp;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor; implementations supply all 28 members, since none has a body here.
    /// </summary>
    public interface IProgramsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one program by string id, with optional ifMatch; the void result means the
        /// wrapped form is needed to see the response.
        /// </summary>
        void DeleteProgramById(string id, string ifMatch = null);
        ApiResponse<object> DeleteProgramByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deletion feed over the shared paging and version arguments; the change version bounds
        /// are long, offset and limit are int, and all are nullable.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramDelete> DeletesPrograms(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramDelete>> DeletesProgramsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// List read with five filters after totalCount: programTypeDescriptor and programName as
        /// strings, educationOrganizationId as a nullable int, then id and programId as strings.
        /// Here id is a filter argument, unlike the by-id read, where it is the required first
        /// argument. With eleven optional arguments, named arguments avoid placing a value in the
        /// wrong slot.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgram> GetPrograms(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string programId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgram>> GetProgramsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string programId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Single read by required string id, with optional ifNoneMatch and snapshotIdentifier,
        /// returning the bare model.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgram GetProgramsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgram> GetProgramsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change feed with the same six arguments as the deletion feed, returning
        /// TrackedChangesRalvoBexProgramKeyChange records.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramKeyChange> KeyChangesPrograms(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramKeyChange>> KeyChangesProgramsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create sends only the model; unlike update, it takes no id and no ifMatch.
        /// </summary>
        void PostProgram(MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgram program);
        ApiResponse<object> PostProgramWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgram program);
        /// <summary>
        /// Update takes the id first, then the model, then optional ifMatch.
        /// </summary>
        void PutProgram(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgram program, string ifMatch = null);
        ApiResponse<object> PutProgramWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgram program, string ifMatch = null);
        /// <summary>
        /// From here, each member is the Task-returning twin of a synchronous one above, with
        /// identical parameters and defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteProgramByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramDelete>> DeletesProgramsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramDelete>>> DeletesProgramsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async list read with the same eleven optional arguments, in the same order, as
        /// GetPrograms.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgram>> GetProgramsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string programId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting yields ApiResponse&lt;List&lt;RalvoBexProgram&gt;&gt;, not the list, so callers
        /// go through the wrapper.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgram>>> GetProgramsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string programId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgram> GetProgramsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgram>> GetProgramsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramKeyChange>> KeyChangesProgramsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramKeyChange>>> KeyChangesProgramsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostProgramAsync(MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgram program);
        System.Threading.Tasks.Task<ApiResponse<object>> PostProgramAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgram program);
        System.Threading.Tasks.Task PutProgramAsync(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgram program, string ifMatch = null);
        /// <summary>
        /// Wrapped async update, matching PutProgramWithHttpInfo's arguments.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutProgramAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgram program, string ifMatch = null);
    }
}
