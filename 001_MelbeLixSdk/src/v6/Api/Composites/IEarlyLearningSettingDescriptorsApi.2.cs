/*
 * Declares the client contract for early learning setting descriptor records, offering the same
 * seven operations as the other descriptor APIs. Each operation is offered as a blocking call and
 * a Task-returning call, and each of those has a WithHttpInfo form that returns ApiResponse<T>
 * instead of the bare payload. Every parameter after the required id or body is optional and
 * defaults to null.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Inherits IApiAccessor, so implementers carry that contract too. Callers that only need the
    /// shared accessor members can hold the base interface type instead.
    /// </summary>
    public interface IEarlyLearningSettingDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// id is required and ifMatch may be omitted. The void return means this form yields no
        /// response details; the next line's twin returns ApiResponse&lt;Object&gt; for that.
        /// </summary>
        void DeleteEarlyLearningSettingDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteEarlyLearningSettingDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deleted-entry list and the key-change list
        /// (KeyChangesEarlyLearningSettingDescriptors) take identical parameters but return
        /// different element types, TrackedChangesNeEarlyLearningSettingDescriptorDelete and
        /// TrackedChangesNeEarlyLearningSettingDescriptorKeyChange.
        /// </summary>
        List<TrackedChangesNeEarlyLearningSettingDescriptorDelete> DeletesEarlyLearningSettingDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesNeEarlyLearningSettingDescriptorDelete>> DeletesEarlyLearningSettingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// offset, limit and earlyLearningSettingDescriptorId are all int?, so positional calls are
        /// easy to misread. For example, GetEarlyLearningSettingDescriptors(0, 25, null, null,
        /// null, 7) binds 7 to earlyLearningSettingDescriptorId. A parameter inserted before that
        /// slot would silently move the 7, so named arguments are the steadier choice.
        /// </summary>
        List<NeEarlyLearningSettingDescriptor> GetEarlyLearningSettingDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? earlyLearningSettingDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<NeEarlyLearningSettingDescriptor>> GetEarlyLearningSettingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? earlyLearningSettingDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up by a string id, unlike the int? filter in the list query above. ifNoneMatch and
        /// snapshotIdentifier are optional.
        /// </summary>
        NeEarlyLearningSettingDescriptor GetEarlyLearningSettingDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<NeEarlyLearningSettingDescriptor> GetEarlyLearningSettingDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesNeEarlyLearningSettingDescriptorKeyChange> KeyChangesEarlyLearningSettingDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesNeEarlyLearningSettingDescriptorKeyChange>> KeyChangesEarlyLearningSettingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the record body. There is no separate id argument and no ifMatch,
        /// unlike Put below.
        /// </summary>
        void PostEarlyLearningSettingDescriptor(NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor);
        ApiResponse<Object> PostEarlyLearningSettingDescriptorWithHttpInfo(NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor);
        /// <summary>
        /// Replace takes the id apart from the body, plus an optional ifMatch string. The body is
        /// NeEarlyLearningSettingDescriptor, the same type the Get calls return.
        /// </summary>
        void PutEarlyLearningSettingDescriptor(string id, NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor, string ifMatch = null);
        ApiResponse<Object> PutEarlyLearningSettingDescriptorWithHttpInfo(string id, NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor, string ifMatch = null);
        /// <summary>
        /// C# compiles optional default values into each call site. Changing a default here
        /// therefore reaches existing callers only after they are recompiled.
        /// </summary>
        Task DeleteEarlyLearningSettingDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteEarlyLearningSettingDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesNeEarlyLearningSettingDescriptorDelete>> DeletesEarlyLearningSettingDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesNeEarlyLearningSettingDescriptorDelete>>> DeletesEarlyLearningSettingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same seven-parameter list as the blocking list query, in the same order. The awaited
        /// result is List&lt;NeEarlyLearningSettingDescriptor&gt;.
        /// </summary>
        Task<List<NeEarlyLearningSettingDescriptor>> GetEarlyLearningSettingDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? earlyLearningSettingDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<NeEarlyLearningSettingDescriptor>>> GetEarlyLearningSettingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? earlyLearningSettingDescriptorId = null, string snapshotIdentifier = null);
        Task<NeEarlyLearningSettingDescriptor> GetEarlyLearningSettingDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<NeEarlyLearningSettingDescriptor>> GetEarlyLearningSettingDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesNeEarlyLearningSettingDescriptorKeyChange>> KeyChangesEarlyLearningSettingDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesNeEarlyLearningSettingDescriptorKeyChange>>> KeyChangesEarlyLearningSettingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The Task completes with no value, mirroring the void blocking Post. The WithHttpInfo
        /// twin completes with ApiResponse&lt;Object&gt;.
        /// </summary>
        Task PostEarlyLearningSettingDescriptorAsync(NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor);
        Task<ApiResponse<Object>> PostEarlyLearningSettingDescriptorAsyncWithHttpInfo(NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor);
        Task PutEarlyLearningSettingDescriptorAsync(string id, NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutEarlyLearningSettingDescriptorAsyncWithHttpInfo(string id, NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor, string ifMatch = null);
    }
}
