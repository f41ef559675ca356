/*
 * Specifies, with no implementation, the blocking and Task-based calls a course attempt result
 * descriptor client exposes. Removal and a single fetch are keyed by string id. A listing returns
 * DeletedResource records, and another returns models with an optional count flag and int? id
 * filter; creation and update complete the set. Each operation appears as plain and WithHttpInfo,
 * and again as Async and AsyncWithHttpInfo, with all optional arguments nullable and null by
 * default. Implementers keep no state across members, and callers need no particular sequence.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;
using RestSharpMethod = RestSharp.Method;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Course attempt result code list contract, with the same operation set as the other
    /// descriptor contracts and typed to RalvoBexCourseAttemptResultDescriptor.
    /// </summary>
    public interface ICourseAttemptResultDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The string id is required, while ifMatch may be omitted, because a null ifMatch is this
        /// signature's default.
        /// </summary>
        void DeleteCourseAttemptResultDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;object&gt; for the same delete, for a caller who needs the
        /// wrapper rather than void.
        /// </summary>
        DormeRel.Sdk.Client.ApiResponse<object> DeleteCourseAttemptResultDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Has five optional arguments, all null by default: offset and limit choose the page,
        /// minChangeVersion and maxChangeVersion are long? bounds, and snapshotIdentifier is a
        /// string. The items are DeletedResource, the same type the other descriptor contracts here
        /// return for deletions.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource> DeletesCourseAttemptResultDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesCourseAttemptResultDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same five arguments plus totalCount and courseAttemptResultDescriptorId. The
        /// latter is an int?, a different type from the string id the by-id members use.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCourseAttemptResultDescriptor> GetCourseAttemptResultDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseAttemptResultDescriptorId = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCourseAttemptResultDescriptor>> GetCourseAttemptResultDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseAttemptResultDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches a single model by string id, and ifNoneMatch and snapshotIdentifier default to
        /// null.
        /// </summary>
        DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCourseAttemptResultDescriptor GetCourseAttemptResultDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCourseAttemptResultDescriptor> GetCourseAttemptResultDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create accepts only the model and returns void, so the WithHttpInfo twin on the next
        /// line is how a caller gets the response wrapper.
        /// </summary>
        void PostCourseAttemptResultDescriptor(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor);
        DormeRel.Sdk.Client.ApiResponse<object> PostCourseAttemptResultDescriptorWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor);
        /// <summary>
        /// Update takes the id, the model and the optional ifMatch, in that order, and returns
        /// nothing.
        /// </summary>
        void PutCourseAttemptResultDescriptor(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<object> PutCourseAttemptResultDescriptorWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor, string ifMatch = null);
        /// <summary>
        /// Each blocking member above has a Task-returning version with the same parameters, and
        /// the WithHttpInfo versions return Task&lt;ApiResponse&lt;...&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteCourseAttemptResultDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> DeleteCourseAttemptResultDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesCourseAttemptResultDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesCourseAttemptResultDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this gives the same List&lt;RalvoBexCourseAttemptResultDescriptor&gt; the
        /// blocking listing returns, under the same seven optional arguments.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCourseAttemptResultDescriptor>> GetCourseAttemptResultDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseAttemptResultDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCourseAttemptResultDescriptor>>> GetCourseAttemptResultDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseAttemptResultDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCourseAttemptResultDescriptor> GetCourseAttemptResultDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCourseAttemptResultDescriptor>> GetCourseAttemptResultDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCourseAttemptResultDescriptorAsync(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> PostCourseAttemptResultDescriptorAsyncWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor);
        System.Threading.Tasks.Task PutCourseAttemptResultDescriptorAsync(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor, string ifMatch = null);
        /// <summary>
        /// The last async member is the update, which returns
        /// Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> PutCourseAttemptResultDescriptorAsyncWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor, string ifMatch = null);
    }
}
