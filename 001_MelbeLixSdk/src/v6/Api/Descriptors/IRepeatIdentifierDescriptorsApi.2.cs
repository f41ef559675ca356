/*
 * Defines the client surface for repeat identifier descriptors as seven operations: removal by id,
 * a feed of deletions, a filtered listing, single lookup by id, a feed of key changes, creation
 * and replacement. Each operation has four variants: synchronous or Task-based, and bare result or
 * ApiResponse wrapper. The wrapper variants carry the same payload type as the bare ones, using
 * Object when the bare variant returns void. The deletion feed, the key-change feed and the
 * listing take the same offset, limit, minChangeVersion, maxChangeVersion, totalCount and
 * snapshotIdentifier arguments, so one window of values can drive all three.
 */
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
namespace MelbeLix.Sdk.v6.Api.Descriptors {
	/// <summary>
	/// Inherits from IApiAccessor, so any implementation has to provide that interface's members as
	/// well as the 28 declared here.
	/// </summary>
	public interface IRepeatIdentifierDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor {
	/// <summary>
	/// Both parameters are strings, so a positional call that exchanges id and ifMatch compiles
	/// unnoticed; naming the argument avoids that. Leaving ifMatch out passes null.
	/// </summary>
	void DeleteRepeatIdentifierDescriptorById (string id, string ifMatch = null);
	/// <summary>
	/// Mirrors the void delete above, but hands back ApiResponse&lt;Object&gt;, the only way to get
	/// a result from this operation synchronously.
	/// </summary>
	ApiResponse<Object> DeleteRepeatIdentifierDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
	/// <summary>
	/// Every argument is optional and null by default, so DeletesRepeatIdentifierDescriptors() is a
	/// complete call. offset and limit are int? and the version bounds are long?. It returns
	/// deletion-tracking records, not descriptor bodies.
	/// </summary>
	List<TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete> DeletesRepeatIdentifierDescriptors (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	ApiResponse<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete>> DeletesRepeatIdentifierDescriptorsWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	/// <summary>
	/// Adds repeatIdentifierDescriptorId as a seventh optional argument. For example,
	/// GetRepeatIdentifierDescriptors(offset: 100, limit: 50) leaves the remaining five at null.
	/// This numeric filter is int?, while the by-id members take id as a string.
	/// </summary>
	List<RalvoBexRepeatIdentifierDescriptor> GetRepeatIdentifierDescriptors (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? repeatIdentifierDescriptorId = default(int?), string snapshotIdentifier = null);
	ApiResponse<List<RalvoBexRepeatIdentifierDescriptor>> GetRepeatIdentifierDescriptorsWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? repeatIdentifierDescriptorId = default(int?), string snapshotIdentifier = null);
	/// <summary>
	/// id is the sole required argument; ifNoneMatch and snapshotIdentifier both fall back to null.
	/// </summary>
	RalvoBexRepeatIdentifierDescriptor GetRepeatIdentifierDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
	ApiResponse<RalvoBexRepeatIdentifierDescriptor> GetRepeatIdentifierDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
	/// <summary>
	/// Shares its full argument list with DeletesRepeatIdentifierDescriptors, so the same offset,
	/// limit and version range can be reused to read key changes.
	/// </summary>
	List<TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange> KeyChangesRepeatIdentifierDescriptors (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	ApiResponse<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange>> KeyChangesRepeatIdentifierDescriptorsWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	/// <summary>
	/// Creation takes just the descriptor, with no id and no optional arguments. Replacement below
	/// adds the id in front of the body.
	/// </summary>
	void PostRepeatIdentifierDescriptor (RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor);
	ApiResponse<Object> PostRepeatIdentifierDescriptorWithHttpInfo (RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor);
	/// <summary>
	/// Arguments run id, body, ifMatch, where only ifMatch is optional. Because the descriptor sits
	/// between the two strings, the compiler rejects a call that reverses id and ifMatch.
	/// </summary>
	void PutRepeatIdentifierDescriptor (string id, RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor, string ifMatch = null);
	ApiResponse<Object> PutRepeatIdentifierDescriptorWithHttpInfo (string id, RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor, string ifMatch = null);
	/// <summary>
	/// The Task-returning block starts here; each member matches a synchronous one above with the
	/// same parameters, void mapped to Task and T to Task&lt;T&gt;.
	/// </summary>
	Task DeleteRepeatIdentifierDescriptorByIdAsync (string id, string ifMatch = null);
	Task<ApiResponse<Object>> DeleteRepeatIdentifierDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
	Task<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete>> DeletesRepeatIdentifierDescriptorsAsync (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	/// <summary>
	/// The name ends in AsyncWithHttpInfo rather than WithHttpInfoAsync; every Task-returning
	/// wrapper in this interface follows that order.
	/// </summary>
	Task<ApiResponse<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete>>> DeletesRepeatIdentifierDescriptorsAsyncWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	Task<List<RalvoBexRepeatIdentifierDescriptor>> GetRepeatIdentifierDescriptorsAsync (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? repeatIdentifierDescriptorId = default(int?), string snapshotIdentifier = null);
	Task<ApiResponse<List<RalvoBexRepeatIdentifierDescriptor>>> GetRepeatIdentifierDescriptorsAsyncWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? repeatIdentifierDescriptorId = default(int?), string snapshotIdentifier = null);
	Task<RalvoBexRepeatIdentifierDescriptor> GetRepeatIdentifierDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
	Task<ApiResponse<RalvoBexRepeatIdentifierDescriptor>> GetRepeatIdentifierDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
	Task<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange>> KeyChangesRepeatIdentifierDescriptorsAsync (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	/// <summary>
	/// Returns the key-change list inside ApiResponse, wrapped in a Task, giving three layers of
	/// generic type to unwrap when awaited.
	/// </summary>
	Task<ApiResponse<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange>>> KeyChangesRepeatIdentifierDescriptorsAsyncWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	Task PostRepeatIdentifierDescriptorAsync (RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor);
	Task<ApiResponse<Object>> PostRepeatIdentifierDescriptorAsyncWithHttpInfo (RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor);
	/// <summary>
	/// Completes without a value; to inspect the response, call the AsyncWithHttpInfo form on the
	/// next line instead.
	/// </summary>
	Task PutRepeatIdentifierDescriptorAsync (string id, RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor, string ifMatch = null);
	Task<ApiResponse<Object>> PutRepeatIdentifierDescriptorAsyncWithHttpInfo (string id, RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor, string ifMatch = null);
	}
}
