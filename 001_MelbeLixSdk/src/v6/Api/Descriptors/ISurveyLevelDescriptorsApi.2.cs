/*
 * Declares the client contract for survey level descriptor records: list, get by id, create,
 * replace, delete, and change feeds of deletes and key changes. Every operation has a plain form,
 * a WithHttpInfo form that returns ApiResponse, and an asynchronous version of each with the same
 * parameters. Apart from ids and bodies, arguments are nullable and default to null. Implementers
 * must also meet IApiAccessor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    public interface ISurveyLevelDescriptorsApi : IApiAccessor
    {
        void DeleteSurveyLevelDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The only difference from the void delete above is the ApiResponse&lt;Object&gt; return,
        /// which exposes the response wrapper to the caller.
        /// </summary>
        ApiResponse<Object> DeleteSurveyLevelDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        List<TrackedChangesRalvoBexSurveyLevelDescriptorDelete> DeletesSurveyLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyLevelDescriptorDelete>> DeletesSurveyLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The ordering is offset, limit, minChangeVersion, maxChangeVersion, totalCount, then an
        /// int? surveyLevelDescriptorId filter, then snapshotIdentifier. For example,
        /// GetSurveyLevelDescriptors(limit: 10, snapshotIdentifier: s) sets just those two and
        /// leaves the filter null.
        /// </summary>
        List<RalvoBexSurveyLevelDescriptor> GetSurveyLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyLevelDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurveyLevelDescriptor>> GetSurveyLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyLevelDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is a string, unlike the int? filter on the list method. ifNoneMatch is
        /// optional and defaults to null.
        /// </summary>
        RalvoBexSurveyLevelDescriptor GetSurveyLevelDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurveyLevelDescriptor> GetSurveyLevelDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// This takes the same six optional arguments as DeletesSurveyLevelDescriptors, but returns
        /// KeyChange tracked-change entries.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyLevelDescriptorKeyChange> KeyChangesSurveyLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyLevelDescriptorKeyChange>> KeyChangesSurveyLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// No id is passed when creating; the model is the sole argument.
        /// </summary>
        void PostSurveyLevelDescriptor(RalvoBexSurveyLevelDescriptor surveyLevelDescriptor);
        ApiResponse<Object> PostSurveyLevelDescriptorWithHttpInfo(RalvoBexSurveyLevelDescriptor surveyLevelDescriptor);
        /// <summary>
        /// id and the model are mandatory, and ifMatch alone may be omitted.
        /// </summary>
        void PutSurveyLevelDescriptor(string id, RalvoBexSurveyLevelDescriptor surveyLevelDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSurveyLevelDescriptorWithHttpInfo(string id, RalvoBexSurveyLevelDescriptor surveyLevelDescriptor, string ifMatch = null);

        /// <summary>
        /// The asynchronous half repeats every synchronous signature, returning Task for void and
        /// Task&lt;T&gt; otherwise. The name suffix order is Async then WithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyLevelDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyLevelDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The async change-feed methods take no int? id filter, so a positional string in sixth
        /// place binds to snapshotIdentifier, which does not hold for the list method two lines
        /// below.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyLevelDescriptorDelete>> DeletesSurveyLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyLevelDescriptorDelete>>> DeletesSurveyLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexSurveyLevelDescriptor>> GetSurveyLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyLevelDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyLevelDescriptor>>> GetSurveyLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyLevelDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveyLevelDescriptor> GetSurveyLevelDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields ApiResponse&lt;RalvoBexSurveyLevelDescriptor&gt; rather than the
        /// bare model.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyLevelDescriptor>> GetSurveyLevelDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyLevelDescriptorKeyChange>> KeyChangesSurveyLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyLevelDescriptorKeyChange>>> KeyChangesSurveyLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveyLevelDescriptorAsync(RalvoBexSurveyLevelDescriptor surveyLevelDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyLevelDescriptorAsyncWithHttpInfo(RalvoBexSurveyLevelDescriptor surveyLevelDescriptor);
        System.Threading.Tasks.Task PutSurveyLevelDescriptorAsync(string id, RalvoBexSurveyLevelDescriptor surveyLevelDescriptor, string ifMatch = null);
        /// <summary>
        /// This is the last member. Adding an operation means adding all four forms, sync and
        /// async, plain and WithHttpInfo, to keep the set complete.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyLevelDescriptorAsyncWithHttpInfo(string id, RalvoBexSurveyLevelDescriptor surveyLevelDescriptor, string ifMatch = null);
    }
}
