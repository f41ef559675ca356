/*
 * Gives the same contract shape for survey level descriptors. It pairs every operation with an
 * ApiResponse-wrapped WithHttpInfo form and repeats the full set as Task-based async members.
 * Reads and tracked-change queries accept paging, change-version bounds, totalCount and
 * snapshotIdentifier. Writes accept only an id, a model and ifMatch. All optional parameters
 * default to null, and the interface inherits IApiAccessor.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    public interface ISurveyLevelDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removes a descriptor by string id, with ifMatch optional. The void result carries no
        /// status, so use the WithHttpInfo overload to inspect the response.
        /// </summary>
        void DeleteSurveyLevelDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteSurveyLevelDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists tracked deletions. The filters are all nullable, and the change-version bounds use
        /// long rather than int.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyLevelDescriptorDelete> DeletesSurveyLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyLevelDescriptorDelete>> DeletesSurveyLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// surveyLevelDescriptorId is an int? filter that the tracked-change queries lack. The
        /// single-record members take a string id instead.
        /// </summary>
        List<RalvoBexSurveyLevelDescriptor> GetSurveyLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyLevelDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurveyLevelDescriptor>> GetSurveyLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyLevelDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one record by string id. ifNoneMatch is passed only on this read and its wrapped
        /// and async forms; writes use ifMatch instead.
        /// </summary>
        RalvoBexSurveyLevelDescriptor GetSurveyLevelDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurveyLevelDescriptor> GetSurveyLevelDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its full parameter list with DeletesSurveyLevelDescriptors and differs only in
        /// returning KeyChange entries.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyLevelDescriptorKeyChange> KeyChangesSurveyLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyLevelDescriptorKeyChange>> KeyChangesSurveyLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes the model alone. Update, on the next lines, also requires the string id.
        /// </summary>
        void PostSurveyLevelDescriptor(RalvoBexSurveyLevelDescriptor surveyLevelDescriptor);
        ApiResponse<object> PostSurveyLevelDescriptorWithHttpInfo(RalvoBexSurveyLevelDescriptor surveyLevelDescriptor);
        /// <summary>
        /// Put needs id and model before the optional ifMatch. When ifMatch is left out, the
        /// implementation receives null for it.
        /// </summary>
        void PutSurveyLevelDescriptor(string id, RalvoBexSurveyLevelDescriptor surveyLevelDescriptor, string ifMatch = null);
        ApiResponse<object> PutSurveyLevelDescriptorWithHttpInfo(string id, RalvoBexSurveyLevelDescriptor surveyLevelDescriptor, string ifMatch = null);
        /// <summary>
        /// The remaining members are the async equivalents, named with Async before any
        /// WithHttpInfo suffix and keeping every parameter and default.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyLevelDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSurveyLevelDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyLevelDescriptorDelete>> DeletesSurveyLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyLevelDescriptorDelete>>> DeletesSurveyLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexSurveyLevelDescriptor>> GetSurveyLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyLevelDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyLevelDescriptor>>> GetSurveyLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyLevelDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns Task&lt;RalvoBexSurveyLevelDescriptor&gt;. Awaiting it yields the same single
        /// model the sync read returns.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexSurveyLevelDescriptor> GetSurveyLevelDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyLevelDescriptor>> GetSurveyLevelDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyLevelDescriptorKeyChange>> KeyChangesSurveyLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyLevelDescriptorKeyChange>>> KeyChangesSurveyLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The Task carries no result. PostSurveyLevelDescriptorAsyncWithHttpInfo on the next line
        /// returns the wrapped response.
        /// </summary>
        System.Threading.Tasks.Task PostSurveyLevelDescriptorAsync(RalvoBexSurveyLevelDescriptor surveyLevelDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostSurveyLevelDescriptorAsyncWithHttpInfo(RalvoBexSurveyLevelDescriptor surveyLevelDescriptor);
        System.Threading.Tasks.Task PutSurveyLevelDescriptorAsync(string id, RalvoBexSurveyLevelDescriptor surveyLevelDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutSurveyLevelDescriptorAsyncWithHttpInfo(string id, RalvoBexSurveyLevelDescriptor surveyLevelDescriptor, string ifMatch = null);
    }
}
