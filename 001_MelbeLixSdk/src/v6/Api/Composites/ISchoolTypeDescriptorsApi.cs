/*
 * Declares the same seven operations for RalvoBexSchoolTypeDescriptor: Delete...ById, Deletes...,
 * Get..., Get...ById, KeyChanges..., Post... and Put.... Each is offered synchronously or as a
 * Task, and each has a WithHttpInfo form returning ApiResponse. Parameter names, order and null
 * defaults match the school food service program descriptor interface; only the model types and
 * the name of the int? filter on the list read differ. Signature-level changes made to one
 * interface usually need the same change in the other to keep the two aligned.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites;

/// <summary>
/// Inherits IApiAccessor and declares 28 members, all of which an implementer must provide.
/// </summary>
public interface ISchoolTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
{
    /// <summary>
    /// The id is a string, and ifMatch is optional and null by default, so
    /// DeleteSchoolTypeDescriptorById(id) compiles with one argument.
    /// </summary>
    void DeleteSchoolTypeDescriptorById(string id, string ifMatch = null);
    ApiResponse<Object> DeleteSchoolTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

    /// <summary>
    /// Returns TrackedChangesRalvoBexSchoolTypeDescriptorDelete items, a type distinct from
    /// RalvoBexSchoolTypeDescriptor, so these results cannot be handed to Post or Put without
    /// conversion.
    /// </summary>
    List<TrackedChangesRalvoBexSchoolTypeDescriptorDelete> DeletesSchoolTypeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
    ApiResponse<List<TrackedChangesRalvoBexSchoolTypeDescriptorDelete>> DeletesSchoolTypeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);

    /// <summary>
    /// The int? schoolTypeDescriptorId filter comes sixth, after totalCount and before
    /// snapshotIdentifier. A caller passing snapshotIdentifier positionally must first pass a value
    /// for the filter, with null standing for no filter.
    /// </summary>
    List<RalvoBexSchoolTypeDescriptor> GetSchoolTypeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolTypeDescriptorId = default(int?), string snapshotIdentifier = null);
    ApiResponse<List<RalvoBexSchoolTypeDescriptor>> GetSchoolTypeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolTypeDescriptorId = default(int?), string snapshotIdentifier = null);

    /// <summary>
    /// ifNoneMatch and snapshotIdentifier both default to null, so GetSchoolTypeDescriptorsById(id)
    /// is a complete call.
    /// </summary>
    RalvoBexSchoolTypeDescriptor GetSchoolTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    ApiResponse<RalvoBexSchoolTypeDescriptor> GetSchoolTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    /// <summary>
    /// Takes the same parameter list as DeletesSchoolTypeDescriptors; only the returned element
    /// type differs.
    /// </summary>
    List<TrackedChangesRalvoBexSchoolTypeDescriptorKeyChange> KeyChangesSchoolTypeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
    ApiResponse<List<TrackedChangesRalvoBexSchoolTypeDescriptorKeyChange>> KeyChangesSchoolTypeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
    /// <summary>
    /// Takes the model alone, while Put below receives the id as a separate string argument.
    /// </summary>
    void PostSchoolTypeDescriptor(RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);
    ApiResponse<Object> PostSchoolTypeDescriptorWithHttpInfo(RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);

    void PutSchoolTypeDescriptor(string id, RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);
    ApiResponse<Object> PutSchoolTypeDescriptorWithHttpInfo(string id, RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);

    /// <summary>
    /// Each async member mirrors the synchronous member of the same stem with the same parameters.
    /// Task replaces void and Task&lt;T&gt; replaces T.
    /// </summary>
    System.Threading.Tasks.Task DeleteSchoolTypeDescriptorByIdAsync(string id, string ifMatch = null);
    System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSchoolTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolTypeDescriptorDelete>> DeletesSchoolTypeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
    System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolTypeDescriptorDelete>>> DeletesSchoolTypeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);

    /// <summary>
    /// The list is available only after the Task completes. Omitted filters are still null, not
    /// zero.
    /// </summary>
    System.Threading.Tasks.Task<List<RalvoBexSchoolTypeDescriptor>> GetSchoolTypeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolTypeDescriptorId = default(int?), string snapshotIdentifier = null);
    System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolTypeDescriptor>>> GetSchoolTypeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolTypeDescriptorId = default(int?), string snapshotIdentifier = null);

    System.Threading.Tasks.Task<RalvoBexSchoolTypeDescriptor> GetSchoolTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task<ApiResponse<RalvoBexSchoolTypeDescriptor>> GetSchoolTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolTypeDescriptorKeyChange>> KeyChangesSchoolTypeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
    System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolTypeDescriptorKeyChange>>> KeyChangesSchoolTypeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
    System.Threading.Tasks.Task PostSchoolTypeDescriptorAsync(RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);
    System.Threading.Tasks.Task<ApiResponse<Object>> PostSchoolTypeDescriptorAsyncWithHttpInfo(RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);

    /// <summary>
    /// Last of the async write forms. Its awaited WithHttpInfo result is ApiResponse&lt;Object&gt;,
    /// as in the synchronous Put.
    /// </summary>
    System.Threading.Tasks.Task PutSchoolTypeDescriptorAsync(string id, RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);
    System.Threading.Tasks.Task<ApiResponse<Object>> PutSchoolTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);
}
