/*
 * Declares the client contract for student participation code descriptor resources, built from
 * paired operations. Each has a synchronous and a Task-based version, and each version has a
 * payload-only form and a WithHttpInfo form returning ApiResponse over the same payload.
 * Change-tracking reads for deletes and key changes, the paged descriptor query, single lookup by
 * string id, create, replace and delete are all present. Every optional argument is nullable and
 * defaults to null, and the IApiAccessor base adds its own members to what an implementer must
 * provide.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using DescriptorModels = RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Consumers can hold this interface instead of a concrete client and swap implementations. An
    /// implementer must cover all twenty-eight members here.
    /// </summary>
    public interface IStudentParticipationCodeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// ifMatch is optional and defaults to null. The void return gives no response details,
        /// which the next member provides through ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteStudentParticipationCodeDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentParticipationCodeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// With no arguments, all six parameters are null. offset and limit are int? while
        /// minChangeVersion and maxChangeVersion are long?, so a bound such as 5000000000 is
        /// representable. The list holds the Delete-tracking model type.
        /// </summary>
        List<DescriptorModels.TrackedChangesRalvoBexStudentParticipationCodeDescriptorDelete> DeletesStudentParticipationCodeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same inputs as the payload-only form; only the return is wrapped.
        /// </summary>
        ApiResponse<List<DescriptorModels.TrackedChangesRalvoBexStudentParticipationCodeDescriptorDelete>> DeletesStudentParticipationCodeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The extra int? studentParticipationCodeDescriptorId filter is sixth, pushing
        /// snapshotIdentifier to seventh. Passing a snapshot string positionally as the sixth
        /// argument is a compile error, because string does not convert to int?.
        /// </summary>
        List<DescriptorModels.RalvoBexStudentParticipationCodeDescriptor> GetStudentParticipationCodeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<DescriptorModels.RalvoBexStudentParticipationCodeDescriptor>> GetStudentParticipationCodeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lookup key is a string, while the list filter is an int?. ifNoneMatch and
        /// snapshotIdentifier are optional, and one model is returned instead of a list.
        /// </summary>
        DescriptorModels.RalvoBexStudentParticipationCodeDescriptor GetStudentParticipationCodeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<DescriptorModels.RalvoBexStudentParticipationCodeDescriptor> GetStudentParticipationCodeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares name, type and order of all six parameters with the Deletes query. Only the
        /// KeyChange-tracking element type of the result differs.
        /// </summary>
        List<DescriptorModels.TrackedChangesRalvoBexStudentParticipationCodeDescriptorKeyChange> KeyChangesStudentParticipationCodeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<DescriptorModels.TrackedChangesRalvoBexStudentParticipationCodeDescriptorKeyChange>> KeyChangesStudentParticipationCodeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The model is the sole argument, with no id and no ifMatch, unlike Put.
        /// </summary>
        void PostStudentParticipationCodeDescriptor(DescriptorModels.RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        ApiResponse<Object> PostStudentParticipationCodeDescriptorWithHttpInfo(DescriptorModels.RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        /// <summary>
        /// Requires an explicit id alongside the model; ifMatch is optional and last.
        /// </summary>
        void PutStudentParticipationCodeDescriptor(string id, DescriptorModels.RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
        /// <summary>
        /// Its ApiResponse is typed on Object, so no descriptor model is returned.
        /// </summary>
        ApiResponse<Object> PutStudentParticipationCodeDescriptorWithHttpInfo(string id, DescriptorModels.RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The async members reuse the synchronous parameter lists and defaults unchanged. A void
        /// return becomes Task and T becomes Task&lt;T&gt;, so results and exceptions surface when
        /// the Task is awaited.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentParticipationCodeDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// The naming puts Async before WithHttpInfo, as in
        /// DeleteStudentParticipationCodeDescriptorByIdAsyncWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentParticipationCodeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DescriptorModels.TrackedChangesRalvoBexStudentParticipationCodeDescriptorDelete>> DeletesStudentParticipationCodeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DescriptorModels.TrackedChangesRalvoBexStudentParticipationCodeDescriptorDelete>>> DeletesStudentParticipationCodeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the int? id filter in sixth place, matching
        /// GetStudentParticipationCodeDescriptors.
        /// </summary>
        System.Threading.Tasks.Task<List<DescriptorModels.RalvoBexStudentParticipationCodeDescriptor>> GetStudentParticipationCodeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DescriptorModels.RalvoBexStudentParticipationCodeDescriptor>>> GetStudentParticipationCodeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting yields a single model; both trailing arguments may be omitted.
        /// </summary>
        System.Threading.Tasks.Task<DescriptorModels.RalvoBexStudentParticipationCodeDescriptor> GetStudentParticipationCodeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<DescriptorModels.RalvoBexStudentParticipationCodeDescriptor>> GetStudentParticipationCodeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<DescriptorModels.TrackedChangesRalvoBexStudentParticipationCodeDescriptorKeyChange>> KeyChangesStudentParticipationCodeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DescriptorModels.TrackedChangesRalvoBexStudentParticipationCodeDescriptorKeyChange>>> KeyChangesStudentParticipationCodeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// A non-generic Task: awaiting it gives no value. The next member returns the
        /// ApiResponse&lt;Object&gt; instead.
        /// </summary>
        System.Threading.Tasks.Task PostStudentParticipationCodeDescriptorAsync(DescriptorModels.RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentParticipationCodeDescriptorAsyncWithHttpInfo(DescriptorModels.RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        /// <summary>
        /// Arguments follow the synchronous Put order: id, model, optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutStudentParticipationCodeDescriptorAsync(string id, DescriptorModels.RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentParticipationCodeDescriptorAsyncWithHttpInfo(string id, DescriptorModels.RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
