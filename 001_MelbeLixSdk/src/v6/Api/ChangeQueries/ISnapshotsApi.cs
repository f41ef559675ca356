/*
 * Declares read access to ChangeQueriesSnapshot records: a list call with optional offset, limit
 * and totalCount values, and a lookup by string id. Each call comes in a blocking form and a Task
 * form, and each of those has a WithHttpInfo variant that wraps the model in ApiResponse.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.ChangeQueries;

namespace MelbeLix.Sdk.v6.Api.ChangeQueries
{
  public interface ISnapshotsApi : IApiAccessor
  {
    List<ChangeQueriesSnapshot> GetSnapshots(int? offset = null, int? limit = null, bool? totalCount = null);
    ApiResponse<List<ChangeQueriesSnapshot>> GetSnapshotsWithHttpInfo(int? offset = null, int? limit = null, bool? totalCount = null);
    /// <summary>
    /// No create, update or delete members exist here, and the id is a string rather than a number.
    /// </summary>
    ChangeQueriesSnapshot GetSnapshotsById(string id);
    ApiResponse<ChangeQueriesSnapshot> GetSnapshotsByIdWithHttpInfo(string id);
    Task<List<ChangeQueriesSnapshot>> GetSnapshotsAsync(int? offset = null, int? limit = null, bool? totalCount = null);
    Task<ApiResponse<List<ChangeQueriesSnapshot>>> GetSnapshotsAsyncWithHttpInfo(int? offset = null, int? limit = null, bool? totalCount = null);
    Task<ChangeQueriesSnapshot> GetSnapshotsByIdAsync(string id);
    Task<ApiResponse<ChangeQueriesSnapshot>> GetSnapshotsByIdAsyncWithHttpInfo(string id);
  }
}
