/*
 * Declares, with no logic of its own, the operations an implementing class must expose for
 * RalvoBexCurriculumUsedDescriptor records. There are seven operations: delete by id, list
 * deletions, list records, get by id, list key changes, create and replace. Each one comes in four
 * forms, so there are 28 members in all: a plain call, a WithHttpInfo call that returns an
 * ApiResponse wrapper, and Task-returning async versions of both. Code that depends on the
 * interface can accept any implementation that meets these signatures.
 */
using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models;
using MelbeLix.Sdk.v6.Models.Descriptors;


namespace MelbeLix.Sdk.v6.Api.Descriptors
{


/// <summary>
/// Extends IApiAccessor, so an implementer must also satisfy that interface. The Synchronous region
/// below is mirrored member for member by the Asynchronous region.
/// </summary>
public interface ICurriculumUsedDescriptorsApi : IApiAccessor
{

#region Synchronous Operations

/// <summary>
/// The id is required. ifMatch defaults to null, so DeleteCurriculumUsedDescriptorById("abc") hands
/// the implementation a null ifMatch. Because it returns void, this form gives nothing back; the
/// WithHttpInfo form below does.
/// </summary>
void DeleteCurriculumUsedDescriptorById (string id, string ifMatch = null);

ApiResponse<Object> DeleteCurriculumUsedDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

/// <summary>
/// Every argument is nullable and optional, so the bare call passes null for all six. The paging
/// values are int?, while the change-version bounds are long?, so a version above int.MaxValue
/// (2,147,483,647) still fits.
/// </summary>
System.Collections.Generic.List<TrackedChangesRalvoBexCurriculumUsedDescriptorDelete> DeletesCurriculumUsedDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexCurriculumUsedDescriptorDelete>> DeletesCurriculumUsedDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

/// <summary>
/// Of the three list calls, only this one adds curriculumUsedDescriptorId as an int? filter, and it
/// sits before snapshotIdentifier. A positional call such as GetCurriculumUsedDescriptors(0, 25,
/// null, null, true) leaves both of those null.
/// </summary>
System.Collections.Generic.List<RalvoBexCurriculumUsedDescriptor> GetCurriculumUsedDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? curriculumUsedDescriptorId = null, string snapshotIdentifier = null);

ApiResponse<System.Collections.Generic.List<RalvoBexCurriculumUsedDescriptor>> GetCurriculumUsedDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? curriculumUsedDescriptorId = null, string snapshotIdentifier = null);

/// <summary>
/// The lookup id here is a required string, while the list filter above is an int?. ifNoneMatch and
/// snapshotIdentifier default to null.
/// </summary>
RalvoBexCurriculumUsedDescriptor GetCurriculumUsedDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

ApiResponse<RalvoBexCurriculumUsedDescriptor> GetCurriculumUsedDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

/// <summary>
/// Takes the same six optional parameters, in the same order, as the deletes listing; only the
/// element type differs.
/// </summary>
System.Collections.Generic.List<TrackedChangesRalvoBexCurriculumUsedDescriptorKeyChange> KeyChangesCurriculumUsedDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexCurriculumUsedDescriptorKeyChange>> KeyChangesCurriculumUsedDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

/// <summary>
/// Create takes the descriptor body alone, with no id and no ifMatch, unlike Put.
/// </summary>
void PostCurriculumUsedDescriptor (RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor);

ApiResponse<Object> PostCurriculumUsedDescriptorWithHttpInfo (RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor);

/// <summary>
/// The order is id, then body, then ifMatch, which is the only optional argument.
/// </summary>
void PutCurriculumUsedDescriptor (string id, RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor, string ifMatch = null);

ApiResponse<Object> PutCurriculumUsedDescriptorWithHttpInfo (string id, RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor, string ifMatch = null);
#endregion Synchronous Operations
#region Asynchronous Operations

/// <summary>
/// Each async member keeps the parameters of its synchronous twin and returns Task in place of
/// void, or Task&lt;T&gt; in place of T. This one pairs with DeleteCurriculumUsedDescriptorById.
/// </summary>
Task DeleteCurriculumUsedDescriptorByIdAsync (string id, string ifMatch = null);

Task<ApiResponse<Object>> DeleteCurriculumUsedDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

Task<System.Collections.Generic.List<TrackedChangesRalvoBexCurriculumUsedDescriptorDelete>> DeletesCurriculumUsedDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexCurriculumUsedDescriptorDelete>>> DeletesCurriculumUsedDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

Task<System.Collections.Generic.List<RalvoBexCurriculumUsedDescriptor>> GetCurriculumUsedDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? curriculumUsedDescriptorId = null, string snapshotIdentifier = null);

Task<ApiResponse<System.Collections.Generic.List<RalvoBexCurriculumUsedDescriptor>>> GetCurriculumUsedDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? curriculumUsedDescriptorId = null, string snapshotIdentifier = null);

Task<RalvoBexCurriculumUsedDescriptor> GetCurriculumUsedDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

Task<ApiResponse<RalvoBexCurriculumUsedDescriptor>> GetCurriculumUsedDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

Task<System.Collections.Generic.List<TrackedChangesRalvoBexCurriculumUsedDescriptorKeyChange>> KeyChangesCurriculumUsedDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexCurriculumUsedDescriptorKeyChange>>> KeyChangesCurriculumUsedDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

Task PostCurriculumUsedDescriptorAsync (RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor);

Task<ApiResponse<Object>> PostCurriculumUsedDescriptorAsyncWithHttpInfo (RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor);

/// <summary>
/// Async replace: as in its synchronous twin, only ifMatch may be omitted.
/// </summary>
Task PutCurriculumUsedDescriptorAsync (string id, RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor, string ifMatch = null);

Task<ApiResponse<Object>> PutCurriculumUsedDescriptorAsyncWithHttpInfo (string id, RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor, string ifMatch = null);
#endregion Asynchronous Operations
}
}
