/*
 * Declares the client operations for NeEarlyLearningSettingDescriptor records: deleting one by id,
 * creating and replacing from a model, fetching a list or one item, a partitions query, and lists
 * of tracked delete and key-change records. Each operation appears four times: a synchronous call
 * giving the bare result, a synchronous WithHttpInfo call giving it wrapped in ApiResponse, and a
 * Task-returning twin of each. All optional arguments are nullable and default to null, so any
 * filter or paging value can be left unset.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    public interface IEarlyLearningSettingDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Returns nothing, so success shows only as the call completing. ifMatch defaults to null
        /// and may be left out, which leaves id as the sole required argument.
        /// </summary>
        void DeleteEarlyLearningSettingDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the void form. The result type is ApiResponse&lt;Object&gt;
        /// because no model type is declared for this reply, so the wrapper is all a caller gets
        /// back.
        /// </summary>
        ApiResponse<Object> DeleteEarlyLearningSettingDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Pages with offset and limit only, with no pageToken or pageSize and no field filters.
        /// Its other inputs are the change-version bounds and the totalCount and useSnapshot flags.
        /// </summary>
        List<TrackedChangesNeEarlyLearningSettingDescriptorDelete> DeletesEarlyLearningSettingDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Carries the same list as the plain form inside an ApiResponse wrapper.
        /// </summary>
        ApiResponse<List<TrackedChangesNeEarlyLearningSettingDescriptorDelete>> DeletesEarlyLearningSettingDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The widest query here. All fifteen parameters are optional, so named arguments are the
        /// practical way to set a few: GetEarlyLearningSettingDescriptors(limit: 25, codeValue:
        /// "A") leaves the other thirteen null. _namespace has a leading underscore because
        /// namespace is a reserved word in C#.
        /// </summary>
        List<NeEarlyLearningSettingDescriptor> GetEarlyLearningSettingDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Parameter order must stay identical to the plain form. Several neighbours share a type,
        /// such as codeValue and description, so a reordering would still compile and silently
        /// shift positional arguments.
        /// </summary>
        ApiResponse<List<NeEarlyLearningSettingDescriptor>> GetEarlyLearningSettingDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Reads one item by id. It takes ifNoneMatch where the write methods take ifMatch, and
        /// useSnapshot is its only other option.
        /// </summary>
        NeEarlyLearningSettingDescriptor GetEarlyLearningSettingDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<NeEarlyLearningSettingDescriptor> GetEarlyLearningSettingDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns InlineResponse200 rather than descriptor items. It takes a number argument and
        /// the same field filters as the list query, but no offset, limit, page token or
        /// totalCount.
        /// </summary>
        InlineResponse200 GetEarlyLearningSettingDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetEarlyLearningSettingDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Has exactly the parameter list of the deletes query and differs only in returning
        /// key-change records.
        /// </summary>
        List<TrackedChangesNeEarlyLearningSettingDescriptorKeyChange> KeyChangesEarlyLearningSettingDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesNeEarlyLearningSettingDescriptorKeyChange>> KeyChangesEarlyLearningSettingDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes only the model, with no id or match token. Like the delete, it returns nothing.
        /// </summary>
        void PostEarlyLearningSettingDescriptor (NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor);
        ApiResponse<Object> PostEarlyLearningSettingDescriptorWithHttpInfo (NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor);
        /// <summary>
        /// The id comes as its own argument before the model, and ifMatch comes last and is
        /// optional.
        /// </summary>
        void PutEarlyLearningSettingDescriptor (string id, NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor, string ifMatch = null);
        ApiResponse<Object> PutEarlyLearningSettingDescriptorWithHttpInfo (string id, NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each asynchronous method keeps the parameters of its synchronous counterpart and returns
        /// Task or Task&lt;T&gt;. None takes a CancellationToken, so a pending call cannot be
        /// cancelled through this interface.
        /// </summary>
        System.Threading.Tasks.Task DeleteEarlyLearningSettingDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Awaiting it yields the ApiResponse&lt;Object&gt; wrapper that the synchronous
        /// WithHttpInfo delete returns directly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEarlyLearningSettingDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesNeEarlyLearningSettingDescriptorDelete>> DeletesEarlyLearningSettingDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesNeEarlyLearningSettingDescriptorDelete>>> DeletesEarlyLearningSettingDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<NeEarlyLearningSettingDescriptor>> GetEarlyLearningSettingDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Parameter order here must match the other three list-query forms, for the same
        /// positional-argument reason.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<NeEarlyLearningSettingDescriptor>>> GetEarlyLearningSettingDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<NeEarlyLearningSettingDescriptor> GetEarlyLearningSettingDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<NeEarlyLearningSettingDescriptor>> GetEarlyLearningSettingDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<InlineResponse200> GetEarlyLearningSettingDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetEarlyLearningSettingDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesNeEarlyLearningSettingDescriptorKeyChange>> KeyChangesEarlyLearningSettingDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Awaiting gives the wrapped list of key-change records.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesNeEarlyLearningSettingDescriptorKeyChange>>> KeyChangesEarlyLearningSettingDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task PostEarlyLearningSettingDescriptorAsync (NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostEarlyLearningSettingDescriptorAsyncWithHttpInfo (NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor);
        System.Threading.Tasks.Task PutEarlyLearningSettingDescriptorAsync (string id, NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor, string ifMatch = null);

        /// <summary>
        /// Last of the four replace forms. id, model and ifMatch stay in the same order as in the
        /// other three.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEarlyLearningSettingDescriptorAsyncWithHttpInfo (string id, NeEarlyLearningSettingDescriptor earlyLearningSettingDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
