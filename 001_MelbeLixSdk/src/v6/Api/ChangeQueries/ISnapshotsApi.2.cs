/*
 * Declares the calls for reading snapshot records: a paged listing and a lookup by string id. Each
 * comes in four forms, synchronous or Task-based, returning either the bare model or an
 * ApiResponse wrapper around it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.ChangeQueries;

namespace MelbeLix.Sdk.v6.Api.ChangeQueries
{
    public interface ISnapshotsApi : IApiAccessor
    {
        /// <summary>
        /// All three filters are nullable with null defaults, so omitting one passes null, not zero
        /// or false.
        /// </summary>
        List<ChangeQueriesSnapshot> GetSnapshots(int? offset = default, int? limit = default, bool? totalCount = default);
        ApiResponse<List<ChangeQueriesSnapshot>> GetSnapshotsWithHttpInfo(int? offset = default, int? limit = default, bool? totalCount = default);
        ChangeQueriesSnapshot GetSnapshotsById(string id);
        ApiResponse<ChangeQueriesSnapshot> GetSnapshotsByIdWithHttpInfo(string id);
        Task<List<ChangeQueriesSnapshot>> GetSnapshotsAsync(int? offset = default, int? limit = default, bool? totalCount = default);
        Task<ApiResponse<List<ChangeQueriesSnapshot>>> GetSnapshotsAsyncWithHttpInfo(int? offset = default, int? limit = default, bool? totalCount = default);
        Task<ChangeQueriesSnapshot> GetSnapshotsByIdAsync(string id);
        Task<ApiResponse<ChangeQueriesSnapshot>> GetSnapshotsByIdAsyncWithHttpInfo(string id);
    }
}
