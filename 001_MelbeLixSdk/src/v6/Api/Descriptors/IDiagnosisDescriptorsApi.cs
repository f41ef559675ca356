/*
 * Declares the client-side operations for RalvoBexDiagnosisDescriptor records and nothing more:
 * there are no bodies, fields or default implementations. The members are grouped by operation:
 * delete, deletions list, records list, single get, key-changes list, create and replace. Each
 * operation has a plain form, a WithHttpInfo form and two Task-based forms. Only the id and the
 * descriptor body are ever required; every other input is nullable and defaults to null.
 */
using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models;
using MelbeLix.Sdk.v6.Models.Descriptors;


namespace MelbeLix.Sdk.v6.Api.Descriptors
{


/// <summary>
/// Extends IApiAccessor and adds no members beyond the 28 operation signatures.
/// </summary>
public interface IDiagnosisDescriptorsApi : IApiAccessor
{

#region Synchronous Operations

/// <summary>
/// The id string is the only required argument, and ifMatch may be left out.
/// </summary>
void DeleteDiagnosisDescriptorById (string id, string ifMatch = null);

ApiResponse<Object> DeleteDiagnosisDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

/// <summary>
/// All six arguments are optional. totalCount is a bool?, so a caller can pass true or false or
/// leave it null, which gives three distinct values at this level.
/// </summary>
System.Collections.Generic.List<TrackedChangesRalvoBexDiagnosisDescriptorDelete> DeletesDiagnosisDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexDiagnosisDescriptorDelete>> DeletesDiagnosisDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

/// <summary>
/// Adds diagnosisDescriptorId (int?) ahead of snapshotIdentifier, which the deletes and key-changes
/// lists lack. Code moved from one listing to another therefore needs its positional arguments
/// rechecked.
/// </summary>
System.Collections.Generic.List<RalvoBexDiagnosisDescriptor> GetDiagnosisDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diagnosisDescriptorId = null, string snapshotIdentifier = null);

ApiResponse<System.Collections.Generic.List<RalvoBexDiagnosisDescriptor>> GetDiagnosisDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diagnosisDescriptorId = null, string snapshotIdentifier = null);

/// <summary>
/// The lookup id is a string even though the list filter id is an int?, and the return is a single
/// record.
/// </summary>
RalvoBexDiagnosisDescriptor GetDiagnosisDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

ApiResponse<RalvoBexDiagnosisDescriptor> GetDiagnosisDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

/// <summary>
/// Returns TrackedChangesRalvoBexDiagnosisDescriptorKeyChange entries and takes the same parameters
/// as DeletesDiagnosisDescriptors.
/// </summary>
System.Collections.Generic.List<TrackedChangesRalvoBexDiagnosisDescriptorKeyChange> KeyChangesDiagnosisDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexDiagnosisDescriptorKeyChange>> KeyChangesDiagnosisDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

/// <summary>
/// Create takes only the body, so any identifying data must travel inside the
/// RalvoBexDiagnosisDescriptor argument.
/// </summary>
void PostDiagnosisDescriptor (RalvoBexDiagnosisDescriptor diagnosisDescriptor);

ApiResponse<Object> PostDiagnosisDescriptorWithHttpInfo (RalvoBexDiagnosisDescriptor diagnosisDescriptor);

/// <summary>
/// The order is id first, then body, then the optional ifMatch.
/// </summary>
void PutDiagnosisDescriptor (string id, RalvoBexDiagnosisDescriptor diagnosisDescriptor, string ifMatch = null);

ApiResponse<Object> PutDiagnosisDescriptorWithHttpInfo (string id, RalvoBexDiagnosisDescriptor diagnosisDescriptor, string ifMatch = null);
#endregion Synchronous Operations
#region Asynchronous Operations

/// <summary>
/// This is the Task-returning twin of the delete. The async region repeats every synchronous
/// signature, with Task wrapping its return.
/// </summary>
Task DeleteDiagnosisDescriptorByIdAsync (string id, string ifMatch = null);

Task<ApiResponse<Object>> DeleteDiagnosisDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

Task<System.Collections.Generic.List<TrackedChangesRalvoBexDiagnosisDescriptorDelete>> DeletesDiagnosisDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexDiagnosisDescriptorDelete>>> DeletesDiagnosisDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

Task<System.Collections.Generic.List<RalvoBexDiagnosisDescriptor>> GetDiagnosisDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diagnosisDescriptorId = null, string snapshotIdentifier = null);

Task<ApiResponse<System.Collections.Generic.List<RalvoBexDiagnosisDescriptor>>> GetDiagnosisDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diagnosisDescriptorId = null, string snapshotIdentifier = null);

Task<RalvoBexDiagnosisDescriptor> GetDiagnosisDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

/// <summary>
/// Async get-by-id with the wrapper, yielding
/// Task&lt;ApiResponse&lt;RalvoBexDiagnosisDescriptor&gt;&gt;.
/// </summary>
Task<ApiResponse<RalvoBexDiagnosisDescriptor>> GetDiagnosisDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

Task<System.Collections.Generic.List<TrackedChangesRalvoBexDiagnosisDescriptorKeyChange>> KeyChangesDiagnosisDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexDiagnosisDescriptorKeyChange>>> KeyChangesDiagnosisDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

Task PostDiagnosisDescriptorAsync (RalvoBexDiagnosisDescriptor diagnosisDescriptor);

Task<ApiResponse<Object>> PostDiagnosisDescriptorAsyncWithHttpInfo (RalvoBexDiagnosisDescriptor diagnosisDescriptor);

/// <summary>
/// Async replace, with the same argument rules as PutDiagnosisDescriptor.
/// </summary>
Task PutDiagnosisDescriptorAsync (string id, RalvoBexDiagnosisDescriptor diagnosisDescriptor, string ifMatch = null);

Task<ApiResponse<Object>> PutDiagnosisDescriptorAsyncWithHttpInfo (string id, RalvoBexDiagnosisDescriptor diagnosisDescriptor, string ifMatch = null);
#endregion Asynchronous Operations
}
}
