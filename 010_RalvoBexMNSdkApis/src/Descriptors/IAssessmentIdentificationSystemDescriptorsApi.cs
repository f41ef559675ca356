/*
 * Declares the client contract for one descriptor resource. Each operation comes in four forms: a
 * synchronous call that returns the model, a synchronous WithHttpInfo call that returns the model
 * wrapped in ApiResponse, and asynchronous Task versions of both. Operations on a single item take
 * a required string id. The three collection reads share one list of paging and version
 * parameters. Every argument after the required id or model is optional and defaults to null, so
 * callers pass only the values they set, and nothing here requires the members to be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Anything implementing this interface must also implement IApiAccessor, so a reference of
    /// this type gives access to the members of both contracts.
    /// </summary>
    public interface IAssessmentIdentificationSystemDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The plain form returns nothing. A caller that needs the response wrapper uses the
        /// WithHttpInfo sibling, which is typed ApiResponse&lt;Object&gt; because there is no typed
        /// result to carry. ifMatch can be omitted.
        /// </summary>
        void DeleteAssessmentIdentificationSystemDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteAssessmentIdentificationSystemDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// All six filters are nullable, so null means the value was not supplied, which is
        /// different from zero or false. The two version bounds are long?, so they take values
        /// beyond the int range used for offset and limit. Here snapshotIdentifier is the sixth
        /// parameter, so the positional call (0, 25, null, null, true, "s") binds "s" to it.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorDelete> DeletesAssessmentIdentificationSystemDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorDelete>> DeletesAssessmentIdentificationSystemDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This read inserts an int? id filter before snapshotIdentifier. The positional call (0,
        /// 25, null, null, true, "s") therefore does not compile here, because "s" lands in the
        /// int? slot. Pass snapshotIdentifier by name. The filter id is an int?, while the by-id
        /// methods take a string.
        /// </summary>
        List<RalvoBexAssessmentIdentificationSystemDescriptor> GetAssessmentIdentificationSystemDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAssessmentIdentificationSystemDescriptor>> GetAssessmentIdentificationSystemDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single model rather than a list. The optional ifNoneMatch and
        /// snapshotIdentifier strings both come after the required id, in that order.
        /// </summary>
        RalvoBexAssessmentIdentificationSystemDescriptor GetAssessmentIdentificationSystemDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAssessmentIdentificationSystemDescriptor> GetAssessmentIdentificationSystemDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same parameters in the same order as the deletes read, so the same positional
        /// call works here. Only the element type of the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorKeyChange> KeyChangesAssessmentIdentificationSystemDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorKeyChange>> KeyChangesAssessmentIdentificationSystemDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model. Unlike the update method below, it has no id argument and no
        /// ifMatch.
        /// </summary>
        void PostAssessmentIdentificationSystemDescriptor (RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor);
        ApiResponse<Object> PostAssessmentIdentificationSystemDescriptorWithHttpInfo (RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor);
        /// <summary>
        /// Both the string id and the model are required, in that order. ifMatch is the only
        /// argument that can be left out.
        /// </summary>
        void PutAssessmentIdentificationSystemDescriptor (string id, RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAssessmentIdentificationSystemDescriptorWithHttpInfo (string id, RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor, string ifMatch = null);

        /// <summary>
        /// Each asynchronous member mirrors a synchronous one above, with the same parameters and
        /// defaults. A member with no result returns a bare Task. The WithHttpInfo forms return
        /// Task&lt;ApiResponse&lt;T&gt;&gt;, with T matching the synchronous wrapper.
        /// </summary>
        System.Threading.Tasks.Task DeleteAssessmentIdentificationSystemDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentIdentificationSystemDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorDelete>> DeletesAssessmentIdentificationSystemDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorDelete>>> DeletesAssessmentIdentificationSystemDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The int? id filter also sits sixth in this asynchronous list read, so snapshotIdentifier
        /// must be named here just as in the synchronous version.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAssessmentIdentificationSystemDescriptor>> GetAssessmentIdentificationSystemDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentIdentificationSystemDescriptor>>> GetAssessmentIdentificationSystemDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAssessmentIdentificationSystemDescriptor> GetAssessmentIdentificationSystemDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentIdentificationSystemDescriptor>> GetAssessmentIdentificationSystemDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorKeyChange>> KeyChangesAssessmentIdentificationSystemDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorKeyChange>>> KeyChangesAssessmentIdentificationSystemDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAssessmentIdentificationSystemDescriptorAsync (RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentIdentificationSystemDescriptorAsyncWithHttpInfo (RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor);
        System.Threading.Tasks.Task PutAssessmentIdentificationSystemDescriptorAsync (string id, RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentIdentificationSystemDescriptorAsyncWithHttpInfo (string id, RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor, string ifMatch = null);
    }
}
