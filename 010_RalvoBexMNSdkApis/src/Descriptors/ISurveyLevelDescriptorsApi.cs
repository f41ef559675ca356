/*
 * Specifies the survey level descriptor operations as seven actions, each exposed in four shapes:
 * delete by id, fetch deletions, fetch the list, fetch one by id, fetch key changes, create, and
 * replace by id. The shapes are a synchronous call returning the payload or void, a synchronous
 * call returning ApiResponse of that payload, and Task-based versions of both. Only signatures
 * live here, and each optional argument defaults to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Builds on IApiAccessor, so implementations carry its members in addition to these 28. Adding
    /// a member here without a default body obliges every implementing class to implement it.
    /// </summary>
    public interface ISurveyLevelDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by string id with an optional ifMatch and returns nothing. For the ApiResponse
        /// wrapper, use the WithHttpInfo variant that follows.
        /// </summary>
        void DeleteSurveyLevelDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; since a delete yields no typed descriptor.
        /// </summary>
        ApiResponse<Object> DeleteSurveyLevelDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deletion and key-change lists accept six nullable arguments in a fixed order:
        /// offset, limit, minChangeVersion, maxChangeVersion, totalCount and snapshotIdentifier. An
        /// argument left null stays distinguishable from an explicit 0 or false.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyLevelDescriptorDelete> DeletesSurveyLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyLevelDescriptorDelete>> DeletesSurveyLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Extends that argument set with an int? surveyLevelDescriptorId placed before
        /// snapshotIdentifier. Positional calls must account for the extra slot, because a string
        /// in sixth place will not compile here.
        /// </summary>
        List<RalvoBexSurveyLevelDescriptor> GetSurveyLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyLevelDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurveyLevelDescriptor>> GetSurveyLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyLevelDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one descriptor by a string id rather than the int? used to filter the list.
        /// ifNoneMatch and snapshotIdentifier are optional.
        /// </summary>
        RalvoBexSurveyLevelDescriptor GetSurveyLevelDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurveyLevelDescriptor> GetSurveyLevelDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexSurveyLevelDescriptorKeyChange> KeyChangesSurveyLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyLevelDescriptorKeyChange>> KeyChangesSurveyLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the descriptor. Replacement on the next line takes the string id,
        /// then the descriptor, then an optional ifMatch.
        /// </summary>
        void PostSurveyLevelDescriptor(RalvoBexSurveyLevelDescriptor surveyLevelDescriptor);
        ApiResponse<Object> PostSurveyLevelDescriptorWithHttpInfo(RalvoBexSurveyLevelDescriptor surveyLevelDescriptor);
        void PutSurveyLevelDescriptor(string id, RalvoBexSurveyLevelDescriptor surveyLevelDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSurveyLevelDescriptorWithHttpInfo(string id, RalvoBexSurveyLevelDescriptor surveyLevelDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members repeat the synchronous argument lists exactly, with Async before
        /// WithHttpInfo in their names. Awaiting each Task gives its result or rethrows the
        /// exception it faulted with.
        /// </summary>
        Task DeleteSurveyLevelDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteSurveyLevelDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexSurveyLevelDescriptorDelete>> DeletesSurveyLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSurveyLevelDescriptorDelete>>> DeletesSurveyLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexSurveyLevelDescriptor>> GetSurveyLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyLevelDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexSurveyLevelDescriptor>>> GetSurveyLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyLevelDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexSurveyLevelDescriptor> GetSurveyLevelDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexSurveyLevelDescriptor>> GetSurveyLevelDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexSurveyLevelDescriptorKeyChange>> KeyChangesSurveyLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSurveyLevelDescriptorKeyChange>>> KeyChangesSurveyLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostSurveyLevelDescriptorAsync(RalvoBexSurveyLevelDescriptor surveyLevelDescriptor);
        Task<ApiResponse<Object>> PostSurveyLevelDescriptorAsyncWithHttpInfo(RalvoBexSurveyLevelDescriptor surveyLevelDescriptor);
        Task PutSurveyLevelDescriptorAsync(string id, RalvoBexSurveyLevelDescriptor surveyLevelDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutSurveyLevelDescriptorAsyncWithHttpInfo(string id, RalvoBexSurveyLevelDescriptor surveyLevelDescriptor, string ifMatch = null);
    }
}
