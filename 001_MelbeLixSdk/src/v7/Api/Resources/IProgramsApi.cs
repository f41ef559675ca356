/*
 * Declares the client contract for program records: removal by id, a deletion feed, filtered
 * queries, single fetches, partition requests, a key-change feed, creation and replacement. The
 * query and partition members accept the same five program filters, from programTypeDescriptor
 * through programId, followed by useSnapshot. The two change feeds take identical paging and
 * change-version arguments. Replacement and removal address a record by id, while creation passes
 * only the body.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v7.Models.Resources;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.Models.Descriptors;
using RalvoBexProgram = MelbeLix.Sdk.v7.Models.Resources.RalvoBexProgram;
using InlineResponse200 = MelbeLix.Sdk.Models.Descriptors.InlineResponse200;

namespace MelbeLix.Sdk.v7.Api.Resources
{
    /// <summary>
    /// Contract for education program records, in the same four forms as the licence API. The file
    /// imports both MelbeLix.Sdk.v7.Models.Resources and MelbeLix.Sdk.Models.Resources/Descriptors.
    /// The aliases above pin RalvoBexProgram to the v7 model and InlineResponse200 to the
    /// Descriptors type. Removing either alias would leave the name ambiguous wherever more than
    /// one imported namespace declares it.
    /// </summary>
    public interface IProgramsApi : IApiAccessor
    {
        /// <summary>
        /// The void form returns nothing. Use DeleteProgramByIdWithHttpInfo to get the
        /// ApiResponse&lt;object&gt; wrapper for the same call.
        /// </summary>
        void DeleteProgramById (string id, string ifMatch = null);

        ApiResponse<object> DeleteProgramByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// TrackedChangesRalvoBexProgramDelete has no alias here and resolves through the imported
        /// namespaces. All six arguments are nullable and default to null, so callers can name only
        /// the ones they need.
        /// </summary>
        List<TrackedChangesRalvoBexProgramDelete> DeletesPrograms (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexProgramDelete>> DeletesProgramsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// This takes fewer filters than the licence query, but it has the same two paging styles,
        /// offset/limit and pageToken/pageSize. id and programId are separate adjacent string
        /// parameters, so a positional call that swaps them compiles silently; named arguments
        /// avoid that.
        /// </summary>
        List<RalvoBexProgram> GetPrograms (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null);

        /// <summary>
        /// This must keep exactly the parameter list of GetPrograms. Its async twins and the
        /// partition members repeat the same filters, so a new filter belongs in all of them.
        /// </summary>
        ApiResponse<List<RalvoBexProgram>> GetProgramsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null);

        /// <summary>
        /// id is required. ifNoneMatch and useSnapshot are optional and default to null.
        /// </summary>
        RalvoBexProgram GetProgramsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<RalvoBexProgram> GetProgramsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// InlineResponse200 here is the Descriptors type fixed by the alias. number replaces the
        /// offset, limit, pageToken, pageSize and totalCount arguments of the query. The rest
        /// repeat GetPrograms' filters in the same order.
        /// </summary>
        InlineResponse200 GetProgramsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null);

        ApiResponse<InlineResponse200> GetProgramsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null);

        /// <summary>
        /// The arguments are identical to DeletesPrograms, so one set of paging values can drive
        /// both feeds.
        /// </summary>
        List<TrackedChangesRalvoBexProgramKeyChange> KeyChangesPrograms (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexProgramKeyChange>> KeyChangesProgramsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Creates a program; no id is passed. The model type is the v7 RalvoBexProgram chosen by
        /// the alias.
        /// </summary>
        void PostProgram (RalvoBexProgram program);

        /// <summary>
        /// The type argument is object, so the signature promises no typed body, only the
        /// ApiResponse wrapper.
        /// </summary>
        ApiResponse<object> PostProgramWithHttpInfo (RalvoBexProgram program);

        /// <summary>
        /// The id and the v7 body are required. ifMatch is the only optional argument and comes
        /// last.
        /// </summary>
        void PutProgram (string id, RalvoBexProgram program, string ifMatch = null);

        ApiResponse<object> PutProgramWithHttpInfo (string id, RalvoBexProgram program, string ifMatch = null);

        /// <summary>
        /// A bare Task is returned, so awaiting it yields no value; completion or a fault is all
        /// the caller observes.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> DeleteProgramByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramDelete>> DeletesProgramsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramDelete>>> DeletesProgramsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// This mirrors GetPrograms argument for argument. A caller moving to the async form keeps
        /// the same named arguments.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexProgram>> GetProgramsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgram>>> GetProgramsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<RalvoBexProgram> GetProgramsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgram>> GetProgramsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// The return type is Task of the aliased Descriptors InlineResponse200, matching the
        /// blocking partition member.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetProgramsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetProgramsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string programTypeDescriptor = null, string programName = null, long? educationOrganizationId = null, string id = null, string programId = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramKeyChange>> KeyChangesProgramsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramKeyChange>>> KeyChangesProgramsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// As with PostProgram, the body is the only argument, typed as the v7 RalvoBexProgram.
        /// </summary>
        System.Threading.Tasks.Task PostProgramAsync (RalvoBexProgram program);

        System.Threading.Tasks.Task<ApiResponse<object>> PostProgramAsyncWithHttpInfo (RalvoBexProgram program);

        /// <summary>
        /// The parameter order matches PutProgram: id, body, then the optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutProgramAsync (string id, RalvoBexProgram program, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> PutProgramAsyncWithHttpInfo (string id, RalvoBexProgram program, string ifMatch = null);
    }
}
