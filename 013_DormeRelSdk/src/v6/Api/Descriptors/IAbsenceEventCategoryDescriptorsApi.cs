/*
 * Declares the v6 client contract for AbsenceEventCategoryDescriptor resources as seven
 * operations, each offered synchronously and as a Task, with the async block repeating the sync
 * block in the same order. Reads return RalvoBexAbsenceEventCategoryDescriptor items or lists,
 * while Deletes and KeyChanges return lists of tracked-change records instead. Delete, Post and
 * Put have no typed result, so their plain forms return void or Task and their WithHttpInfo forms
 * return ApiResponse<Object>. Only id (on DeleteById, GetById and Put) and the body (on Post and
 * Put) are required; every other argument defaults to null.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RestSharp.Serializers;
using RestSharp.Deserializers;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Descriptors;

namespace DormeRel.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Has 28 members: 14 synchronous ones followed by their 14 Task counterparts. An implementing
    /// class must provide every one of them.
    /// </summary>
    public interface IAbsenceEventCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch is optional and defaults to null, so a delete can be issued with id alone.
        /// </summary>
        void DeleteAbsenceEventCategoryDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteAbsenceEventCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Yields tracked deletion records rather than descriptors. The two change-version
        /// arguments are long?, unlike offset and limit, which are int?. totalCount is a nullable
        /// bool, so null, true and false are three distinct inputs.
        /// </summary>
        List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete> DeletesAbsenceEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>> DeletesAbsenceEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is the only list read with an extra filter, absenceEventCategoryDescriptorId, an
        /// int? placed before snapshotIdentifier. A positional caller therefore needs seven slots
        /// to reach snapshotIdentifier here, but six on Deletes and KeyChanges.
        /// </summary>
        List<RalvoBexAbsenceEventCategoryDescriptor> GetAbsenceEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? absenceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAbsenceEventCategoryDescriptor>> GetAbsenceEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? absenceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch, whereas Delete and Put take ifMatch. Both are optional strings, and
        /// snapshotIdentifier is optional too.
        /// </summary>
        RalvoBexAbsenceEventCategoryDescriptor GetAbsenceEventCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAbsenceEventCategoryDescriptor> GetAbsenceEventCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six optional arguments in the same order as Deletes, but yields
        /// key-change records.
        /// </summary>
        List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange> KeyChangesAbsenceEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>> KeyChangesAbsenceEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the body, with no id or ifMatch, unlike Put.
        /// </summary>
        void PostAbsenceEventCategoryDescriptor(RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor);
        ApiResponse<Object> PostAbsenceEventCategoryDescriptorWithHttpInfo(RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor);
        /// <summary>
        /// id comes first and the body second, both required, while ifMatch stays optional at the
        /// end.
        /// </summary>
        void PutAbsenceEventCategoryDescriptor(string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAbsenceEventCategoryDescriptorWithHttpInfo(string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each member mirrors a synchronous one above with identical parameters and
        /// defaults; void forms become a plain Task and typed results become Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteAbsenceEventCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAbsenceEventCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>> DeletesAbsenceEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>>> DeletesAbsenceEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexAbsenceEventCategoryDescriptor>> GetAbsenceEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? absenceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAbsenceEventCategoryDescriptor>>> GetAbsenceEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? absenceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAbsenceEventCategoryDescriptor> GetAbsenceEventCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAbsenceEventCategoryDescriptor>> GetAbsenceEventCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>> KeyChangesAbsenceEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>>> KeyChangesAbsenceEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async create, like the sync one, takes only the body and returns a plain Task with
        /// no payload.
        /// </summary>
        System.Threading.Tasks.Task PostAbsenceEventCategoryDescriptorAsync(RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAbsenceEventCategoryDescriptorAsyncWithHttpInfo(RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor);
        System.Threading.Tasks.Task PutAbsenceEventCategoryDescriptorAsync(string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAbsenceEventCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null);
    }
}
