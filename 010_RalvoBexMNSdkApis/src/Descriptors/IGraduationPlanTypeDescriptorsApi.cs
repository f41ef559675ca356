/*
 * Declares the client contract for a second descriptor resource, with the same seven operations
 * and four-form pattern as the other descriptor interfaces. Reads take paging, change-version,
 * count and snapshot arguments. Delete and replace take an id and an optional ifMatch, and create
 * takes only the model. The synchronous and async members pair one to one with identical parameter
 * lists, and only the return type changes between the plain and WithHttpInfo forms.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// There are 28 members, seven operations times four forms, and an implementer must supply all
    /// of them. There are no default interface bodies.
    /// </summary>
    public interface IGraduationPlanTypeDescriptorsApi : IApiAccessor
    {
         void DeleteGraduationPlanTypeDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Operations with no model result use ApiResponse&lt;Object&gt; in their WithHttpInfo
        /// form, whereas the read operations wrap their typed result, for example
        /// ApiResponse&lt;List&lt;...&gt;&gt;.
        /// </summary>
        ApiResponse<Object> DeleteGraduationPlanTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// minChangeVersion and maxChangeVersion are long? while offset and limit are int?, so
        /// change-version bounds can go beyond the int range that paging allows. Either bound can
        /// be left null on its own.
        /// </summary>
        List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorDelete> DeletesGraduationPlanTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorDelete>> DeletesGraduationPlanTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// totalCount is a bool?, so it has three states: null (not given), true and false. An
        /// implementation can tell an omitted value from an explicit false.
        /// </summary>
        List<RalvoBexGraduationPlanTypeDescriptor> GetGraduationPlanTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? graduationPlanTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexGraduationPlanTypeDescriptor>> GetGraduationPlanTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? graduationPlanTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads by id take ifNoneMatch, while delete and replace take ifMatch. The two optional
        /// strings belong to different operation kinds, and neither appears on create.
        /// </summary>
        RalvoBexGraduationPlanTypeDescriptor GetGraduationPlanTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexGraduationPlanTypeDescriptor> GetGraduationPlanTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The parameter list is identical to that of DeletesGraduationPlanTypeDescriptors, so the
        /// same six arguments can be forwarded to either call. Only the element type of the
        /// returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorKeyChange> KeyChangesGraduationPlanTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorKeyChange>> KeyChangesGraduationPlanTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        void PostGraduationPlanTypeDescriptor (RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor);
        ApiResponse<Object> PostGraduationPlanTypeDescriptorWithHttpInfo (RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor);
        /// <summary>
        /// The order is id, model, then optional ifMatch. Because id and ifMatch are both strings,
        /// swapping them positionally still compiles, so named arguments are the safer way to call
        /// it.
        /// </summary>
        void PutGraduationPlanTypeDescriptor (string id, RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutGraduationPlanTypeDescriptorWithHttpInfo (string id, RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor, string ifMatch = null);
         System.Threading.Tasks.Task DeleteGraduationPlanTypeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteGraduationPlanTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorDelete>> DeletesGraduationPlanTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorDelete>>> DeletesGraduationPlanTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The result is a Task of the same List type that the synchronous form returns directly,
        /// so awaiting it yields exactly what the blocking call yields.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexGraduationPlanTypeDescriptor>> GetGraduationPlanTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? graduationPlanTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGraduationPlanTypeDescriptor>>> GetGraduationPlanTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? graduationPlanTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexGraduationPlanTypeDescriptor> GetGraduationPlanTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexGraduationPlanTypeDescriptor>> GetGraduationPlanTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorKeyChange>> KeyChangesGraduationPlanTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGraduationPlanTypeDescriptorKeyChange>>> KeyChangesGraduationPlanTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create and the other no-result operations return a non-generic Task, which the caller
        /// awaits only for completion or failure.
        /// </summary>
        System.Threading.Tasks.Task PostGraduationPlanTypeDescriptorAsync (RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostGraduationPlanTypeDescriptorAsyncWithHttpInfo (RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor);
        System.Threading.Tasks.Task PutGraduationPlanTypeDescriptorAsync (string id, RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutGraduationPlanTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor, string ifMatch = null);
    }
}
