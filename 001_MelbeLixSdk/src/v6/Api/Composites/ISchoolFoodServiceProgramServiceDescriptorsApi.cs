/*
 * Declares seven operations for the RalvoBexSchoolFoodServiceProgramServiceDescriptor model, named
 * by the stems Delete...ById, Deletes..., Get..., Get...ById, KeyChanges..., Post... and Put....
 * Each comes in four signatures: synchronous or returning a Task, and either the bare result or an
 * ApiResponse built on that result through the WithHttpInfo form. The interface carries no state
 * and fixes no call order, so both are left to implementers. The three list operations share
 * offset, limit, minChangeVersion, maxChangeVersion, totalCount and snapshotIdentifier, all
 * optional and null by default, so callers can pass any subset by name.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites;

/// <summary>
/// Extends IApiAccessor, so an implementer supplies its members along with the 28 declared here.
/// Adding a signature to this interface breaks every existing implementer until each one adds a
/// matching member.
/// </summary>
public interface ISchoolFoodServiceProgramServiceDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
{
    /// <summary>
    /// Takes the id as a string and an optional ifMatch that defaults to null. The method returns
    /// nothing, so a caller that needs the response uses the WithHttpInfo form below, which takes
    /// the same parameters in the same order.
    /// </summary>
    void DeleteSchoolFoodServiceProgramServiceDescriptorById(string id, string ifMatch = null);
    /// <summary>
    /// Returns ApiResponse&lt;Object&gt; because the plain form is void, so no typed body comes
    /// back here.
    /// </summary>
    ApiResponse<Object> DeleteSchoolFoodServiceProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

    /// <summary>
    /// offset and limit are both int?, and minChangeVersion and maxChangeVersion are both long?, so
    /// swapping two neighbours positionally still compiles and naming the arguments avoids that.
    /// Because default(int?) and default(long?) are null rather than 0, leaving offset out is
    /// distinguishable from passing 0.
    /// </summary>
    List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete> DeletesSchoolFoodServiceProgramServiceDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
    ApiResponse<List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete>> DeletesSchoolFoodServiceProgramServiceDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);

    /// <summary>
    /// Uses the same paging and version parameters as Deletes, plus an int?
    /// schoolFoodServiceProgramServiceDescriptorId filter just before snapshotIdentifier. That
    /// filter is an int, while the ById methods take a string id, so neither value can be passed in
    /// place of the other without conversion.
    /// </summary>
    List<RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolFoodServiceProgramServiceDescriptorId = default(int?), string snapshotIdentifier = null);
    ApiResponse<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolFoodServiceProgramServiceDescriptorId = default(int?), string snapshotIdentifier = null);

    /// <summary>
    /// Returns one model rather than a list, and takes ifNoneMatch where Delete...ById and Put take
    /// ifMatch.
    /// </summary>
    RalvoBexSchoolFoodServiceProgramServiceDescriptor GetSchoolFoodServiceProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    ApiResponse<RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    /// <summary>
    /// Matches the Deletes signature parameter for parameter and differs only in the returned
    /// element type. One set of offset, limit and change-version arguments can therefore drive both
    /// calls.
    /// </summary>
    List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange> KeyChangesSchoolFoodServiceProgramServiceDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
    ApiResponse<List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange>> KeyChangesSchoolFoodServiceProgramServiceDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
    /// <summary>
    /// Takes only the model, with no separate id and no ifMatch, unlike Put.
    /// </summary>
    void PostSchoolFoodServiceProgramServiceDescriptor(RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
    ApiResponse<Object> PostSchoolFoodServiceProgramServiceDescriptorWithHttpInfo(RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);

    /// <summary>
    /// Takes the string id ahead of the model, with ifMatch last and optional, the same tail as
    /// Delete...ById.
    /// </summary>
    void PutSchoolFoodServiceProgramServiceDescriptor(string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
    ApiResponse<Object> PutSchoolFoodServiceProgramServiceDescriptorWithHttpInfo(string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);

    /// <summary>
    /// The async members repeat the synchronous ones one for one with identical parameter lists. A
    /// void form becomes Task and a result T becomes Task&lt;T&gt;, so moving a caller across
    /// changes only the name suffix and the await.
    /// </summary>
    System.Threading.Tasks.Task DeleteSchoolFoodServiceProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
    System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSchoolFoodServiceProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete>> DeletesSchoolFoodServiceProgramServiceDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
    System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete>>> DeletesSchoolFoodServiceProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);

    System.Threading.Tasks.Task<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolFoodServiceProgramServiceDescriptorId = default(int?), string snapshotIdentifier = null);
    System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>>> GetSchoolFoodServiceProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolFoodServiceProgramServiceDescriptorId = default(int?), string snapshotIdentifier = null);

    System.Threading.Tasks.Task<RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task<ApiResponse<RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange>> KeyChangesSchoolFoodServiceProgramServiceDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
    System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange>>> KeyChangesSchoolFoodServiceProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
    System.Threading.Tasks.Task PostSchoolFoodServiceProgramServiceDescriptorAsync(RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
    System.Threading.Tasks.Task<ApiResponse<Object>> PostSchoolFoodServiceProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);

    System.Threading.Tasks.Task PutSchoolFoodServiceProgramServiceDescriptorAsync(string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
    System.Threading.Tasks.Task<ApiResponse<Object>> PutSchoolFoodServiceProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
}
