/*
 * Declares the client contract for relation descriptor resources as seven operations: delete by
 * id, list deletions, list, fetch by id, list key changes, create and replace. Each operation
 * comes in four forms. The plain form returns the payload, or nothing. The WithHttpInfo form
 * returns an ApiResponse around that payload, typed Object where the plain form is void. The Async
 * forms mirror both as Task and Task<T>. The three list queries share offset, limit, the two
 * change-version bounds, totalCount and snapshotIdentifier, so deletions, key changes and current
 * items can be read with one set of values.
 */
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
namespace MelbeLix.Sdk.v6.Api.Descriptors {
	/// <summary>
	/// Extends IApiAccessor, so an implementing class must satisfy both contracts; the 28 members
	/// here are the seven operations times the four forms.
	/// </summary>
	public interface IRelationDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor {
	/// <summary>
	/// id and ifMatch are both strings, so swapping them positionally still compiles; pass ifMatch
	/// by name when it is used. ifMatch defaults to null, so a call with only id is valid.
	/// </summary>
	void DeleteRelationDescriptorById (string id, string ifMatch = null);
	/// <summary>
	/// Takes the same arguments as DeleteRelationDescriptorById, but returns
	/// ApiResponse&lt;Object&gt; so the caller gets a result object even though the plain form
	/// returns nothing.
	/// </summary>
	ApiResponse<Object> DeleteRelationDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
	/// <summary>
	/// All six parameters are nullable with null defaults, so a call with no arguments is legal.
	/// The change-version bounds are long while offset and limit are int. The items are deletion
	/// records, not full descriptors.
	/// </summary>
	List<TrackedChangesRalvoBexRelationDescriptorDelete> DeletesRelationDescriptors (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	ApiResponse<List<TrackedChangesRalvoBexRelationDescriptorDelete>> DeletesRelationDescriptorsWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	/// <summary>
	/// Has seven optional parameters; for example GetRelationDescriptors(limit: 25) leaves the
	/// other six null. It differs from the deletions and key-changes queries only by the
	/// relationDescriptorId filter, an int?, whereas the by-id lookup below takes a string id.
	/// </summary>
	List<RalvoBexRelationDescriptor> GetRelationDescriptors (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? relationDescriptorId = default(int?), string snapshotIdentifier = null);
	ApiResponse<List<RalvoBexRelationDescriptor>> GetRelationDescriptorsWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? relationDescriptorId = default(int?), string snapshotIdentifier = null);
	/// <summary>
	/// Only id is required; ifNoneMatch and snapshotIdentifier default to null.
	/// </summary>
	RalvoBexRelationDescriptor GetRelationDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
	ApiResponse<RalvoBexRelationDescriptor> GetRelationDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
	/// <summary>
	/// Has exactly the same parameter list as DeletesRelationDescriptors, but yields key-change
	/// records, so both feeds can be read with identical offset, limit and version values.
	/// </summary>
	List<TrackedChangesRalvoBexRelationDescriptorKeyChange> KeyChangesRelationDescriptors (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	ApiResponse<List<TrackedChangesRalvoBexRelationDescriptorKeyChange>> KeyChangesRelationDescriptorsWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	/// <summary>
	/// Takes only the descriptor body, with no id and no optional arguments, unlike
	/// PutRelationDescriptor, which needs both id and body.
	/// </summary>
	void PostRelationDescriptor (RalvoBexRelationDescriptor relationDescriptor);
	ApiResponse<Object> PostRelationDescriptorWithHttpInfo (RalvoBexRelationDescriptor relationDescriptor);
	/// <summary>
	/// The order is id, then body, then ifMatch with a null default; the body between the two
	/// strings keeps id and ifMatch from being swapped silently.
	/// </summary>
	void PutRelationDescriptor (string id, RalvoBexRelationDescriptor relationDescriptor, string ifMatch = null);
	ApiResponse<Object> PutRelationDescriptorWithHttpInfo (string id, RalvoBexRelationDescriptor relationDescriptor, string ifMatch = null);
	/// <summary>
	/// From here down, the async members repeat the synchronous signatures one for one: void
	/// becomes Task and T becomes Task&lt;T&gt;.
	/// </summary>
	Task DeleteRelationDescriptorByIdAsync (string id, string ifMatch = null);
	/// <summary>
	/// The suffix order is Async before WithHttpInfo, giving ...AsyncWithHttpInfo, and that order
	/// holds for every async wrapper variant in this interface.
	/// </summary>
	Task<ApiResponse<Object>> DeleteRelationDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
	Task<List<TrackedChangesRalvoBexRelationDescriptorDelete>> DeletesRelationDescriptorsAsync (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	Task<ApiResponse<List<TrackedChangesRalvoBexRelationDescriptorDelete>>> DeletesRelationDescriptorsAsyncWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	Task<List<RalvoBexRelationDescriptor>> GetRelationDescriptorsAsync (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? relationDescriptorId = default(int?), string snapshotIdentifier = null);
	Task<ApiResponse<List<RalvoBexRelationDescriptor>>> GetRelationDescriptorsAsyncWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? relationDescriptorId = default(int?), string snapshotIdentifier = null);
	Task<RalvoBexRelationDescriptor> GetRelationDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
	Task<ApiResponse<RalvoBexRelationDescriptor>> GetRelationDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
	Task<List<TrackedChangesRalvoBexRelationDescriptorKeyChange>> KeyChangesRelationDescriptorsAsync (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	Task<ApiResponse<List<TrackedChangesRalvoBexRelationDescriptorKeyChange>>> KeyChangesRelationDescriptorsAsyncWithHttpInfo (int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
	Task PostRelationDescriptorAsync (RalvoBexRelationDescriptor relationDescriptor);
	Task<ApiResponse<Object>> PostRelationDescriptorAsyncWithHttpInfo (RalvoBexRelationDescriptor relationDescriptor);
	/// <summary>
	/// Awaiting this Task yields no value; use PutRelationDescriptorAsyncWithHttpInfo when the
	/// response itself is needed.
	/// </summary>
	Task PutRelationDescriptorAsync (string id, RalvoBexRelationDescriptor relationDescriptor, string ifMatch = null);
	Task<ApiResponse<Object>> PutRelationDescriptorAsyncWithHttpInfo (string id, RalvoBexRelationDescriptor relationDescriptor, string ifMatch = null);
	}
}
