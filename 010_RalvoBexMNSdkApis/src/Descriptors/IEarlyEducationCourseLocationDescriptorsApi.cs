/*
 * Declares the same kind of contract for a second descriptor resource: delete by id, list, get by
 * id, create, replace, and queries for deletion and key-change records. Each operation has a plain
 * synchronous form, a WithHttpInfo form that wraps the result in ApiResponse, and asynchronous
 * forms of both that take identical parameters. No state is held and no call order is required;
 * the interface only fixes signatures and inherits IApiAccessor. Only the id and the model body
 * are required; every other parameter is nullable and defaults to null.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using Polly;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    public interface IEarlyEducationCourseLocationDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Void return; the envelope-returning twin below accepts the same id and optional ifMatch.
        /// </summary>
        void DeleteEarlyEducationCourseLocationDescriptorById(string id, string ifMatch  = null);
        /// <summary>
        /// ApiResponse of Object signals that the operation yields no typed body.
        /// </summary>
        ApiResponse<Object> DeleteEarlyEducationCourseLocationDescriptorByIdWithHttpInfo(string id, string ifMatch  = null);
        /// <summary>
        /// Yields deletion change-tracking records, not descriptors. Its parameters match the
        /// key-change query exactly, so a call such as one with offset: 100 and limit: 50 can be
        /// repeated against both with the remaining four left null.
        /// </summary>
        List<TrackedChangesMnEarlyEducationCourseLocationDescriptorDelete> DeletesEarlyEducationCourseLocationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier  = null);
        ApiResponse<List<TrackedChangesMnEarlyEducationCourseLocationDescriptorDelete>> DeletesEarlyEducationCourseLocationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier  = null);
        /// <summary>
        /// Adds a nullable int descriptor-id filter just before snapshotIdentifier. This is the
        /// only list query with it, so positional calls copied from the change queries shift
        /// snapshotIdentifier into the wrong slot.
        /// </summary>
        List<MnEarlyEducationCourseLocationDescriptor> GetEarlyEducationCourseLocationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? earlyEducationCourseLocationDescriptorId = null, string snapshotIdentifier  = null);
        ApiResponse<List<MnEarlyEducationCourseLocationDescriptor>> GetEarlyEducationCourseLocationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? earlyEducationCourseLocationDescriptorId = null, string snapshotIdentifier  = null);
        /// <summary>
        /// Takes a string id, distinct from the int filter on the list query, followed by
        /// ifNoneMatch and then snapshotIdentifier.
        /// </summary>
        MnEarlyEducationCourseLocationDescriptor GetEarlyEducationCourseLocationDescriptorsById(string id, string ifNoneMatch  = null, string snapshotIdentifier  = null);
        ApiResponse<MnEarlyEducationCourseLocationDescriptor> GetEarlyEducationCourseLocationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch  = null, string snapshotIdentifier  = null);
        /// <summary>
        /// Identical parameters to the deletion query; only the element type of the result differs.
        /// </summary>
        List<TrackedChangesMnEarlyEducationCourseLocationDescriptorKeyChange> KeyChangesEarlyEducationCourseLocationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier  = null);
        ApiResponse<List<TrackedChangesMnEarlyEducationCourseLocationDescriptorKeyChange>> KeyChangesEarlyEducationCourseLocationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier  = null);
        /// <summary>
        /// Accepts the model alone, while replace takes the id separately from the body.
        /// </summary>
        void PostEarlyEducationCourseLocationDescriptor(MnEarlyEducationCourseLocationDescriptor earlyEducationCourseLocationDescriptor);
        ApiResponse<Object> PostEarlyEducationCourseLocationDescriptorWithHttpInfo(MnEarlyEducationCourseLocationDescriptor earlyEducationCourseLocationDescriptor);
        /// <summary>
        /// The trailing ifMatch may be omitted, leaving id and model as the only required
        /// arguments.
        /// </summary>
        void PutEarlyEducationCourseLocationDescriptor(string id, MnEarlyEducationCourseLocationDescriptor earlyEducationCourseLocationDescriptor, string ifMatch  = null);
        ApiResponse<Object> PutEarlyEducationCourseLocationDescriptorWithHttpInfo(string id, MnEarlyEducationCourseLocationDescriptor earlyEducationCourseLocationDescriptor, string ifMatch  = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Asynchronous members repeat each synchronous signature one for one. Members with no
        /// result return a plain Task, and the rest return Task of the synchronous return type.
        /// </summary>
        System.Threading.Tasks.Task DeleteEarlyEducationCourseLocationDescriptorByIdAsync(string id, string ifMatch  = null);
        /// <summary>
        /// The name places Async before WithHttpInfo, which matters when locating or implementing
        /// these members.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEarlyEducationCourseLocationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch  = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnEarlyEducationCourseLocationDescriptorDelete>> DeletesEarlyEducationCourseLocationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier  = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnEarlyEducationCourseLocationDescriptorDelete>>> DeletesEarlyEducationCourseLocationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier  = null);
        /// <summary>
        /// Same parameter order as the synchronous list query, including the descriptor-id filter
        /// before snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<List<MnEarlyEducationCourseLocationDescriptor>> GetEarlyEducationCourseLocationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? earlyEducationCourseLocationDescriptorId = null, string snapshotIdentifier  = null);
        System.Threading.Tasks.Task<ApiResponse<List<MnEarlyEducationCourseLocationDescriptor>>> GetEarlyEducationCourseLocationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? earlyEducationCourseLocationDescriptorId = null, string snapshotIdentifier  = null);
        /// <summary>
        /// Awaiting yields a single descriptor model, matching the synchronous get-by-id.
        /// </summary>
        System.Threading.Tasks.Task<MnEarlyEducationCourseLocationDescriptor> GetEarlyEducationCourseLocationDescriptorsByIdAsync(string id, string ifNoneMatch  = null, string snapshotIdentifier  = null);
        System.Threading.Tasks.Task<ApiResponse<MnEarlyEducationCourseLocationDescriptor>> GetEarlyEducationCourseLocationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch  = null, string snapshotIdentifier  = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnEarlyEducationCourseLocationDescriptorKeyChange>> KeyChangesEarlyEducationCourseLocationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier  = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnEarlyEducationCourseLocationDescriptorKeyChange>>> KeyChangesEarlyEducationCourseLocationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier  = null);
        /// <summary>
        /// Completion of the Task is the only outcome exposed; the WithHttpInfo twin returns the
        /// envelope.
        /// </summary>
        System.Threading.Tasks.Task PostEarlyEducationCourseLocationDescriptorAsync(MnEarlyEducationCourseLocationDescriptor earlyEducationCourseLocationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEarlyEducationCourseLocationDescriptorAsyncWithHttpInfo(MnEarlyEducationCourseLocationDescriptor earlyEducationCourseLocationDescriptor);
        /// <summary>
        /// Same order as the synchronous replace: id, model, then the optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutEarlyEducationCourseLocationDescriptorAsync(string id, MnEarlyEducationCourseLocationDescriptor earlyEducationCourseLocationDescriptor, string ifMatch  = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEarlyEducationCourseLocationDescriptorAsyncWithHttpInfo(string id, MnEarlyEducationCourseLocationDescriptor earlyEducationCourseLocationDescriptor, string ifMatch  = null);
        #endregion Asynchronous Operations
    }
}
