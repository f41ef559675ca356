/*
 * Declares what an accessor must expose to work with RalvoBexHomelessProgramServiceDescriptor
 * records: delete by id, paged list reads, a single read by id, two tracked-change feeds returning
 * TrackedChanges types, create from a model, and replace by id. Every operation appears four
 * times: as a blocking call, as a blocking call returning ApiResponse, as a Task, and as a Task of
 * ApiResponse. All four forms keep the same parameters in the same order.
 */
using System;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers must supply all 28 members below plus whatever IApiAccessor requires, so a
    /// member added here without a body breaks every implementing class until that class defines
    /// it.
    /// </summary>
    public interface IHomelessProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. Defaults declared on an interface apply only to calls made through
        /// the interface type, so a call through an implementing class uses that class's own
        /// defaults.
        /// </summary>
        void DeleteHomelessProgramServiceDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the plain delete, but returns ApiResponse&lt;Object&gt;,
        /// because the plain form is void and has no typed result to wrap.
        /// </summary>
        ApiResponse<Object> DeleteHomelessProgramServiceDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// All six parameters are nullable and default to null, so leaving one out and passing null
        /// look the same to the implementation.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete> DeletesHomelessProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse< System.Collections.Generic.List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete> > DeletesHomelessProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This list read has seven parameters, while the two change feeds have six, because the
        /// int? homelessProgramServiceDescriptorId sits between totalCount and snapshotIdentifier.
        /// A positional call that passes a string sixth is valid for Deletes but does not compile
        /// here, so named arguments keep calls portable between the two.
        /// </summary>
        System.Collections.Generic.List<RalvoBexHomelessProgramServiceDescriptor> GetHomelessProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? homelessProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse< System.Collections.Generic.List<RalvoBexHomelessProgramServiceDescriptor> > GetHomelessProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? homelessProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Here id is a required string and there is no paging. ifNoneMatch takes the place of the
        /// ifMatch used by delete and replace, and snapshotIdentifier stays last.
        /// </summary>
        RalvoBexHomelessProgramServiceDescriptor GetHomelessProgramServiceDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexHomelessProgramServiceDescriptor> GetHomelessProgramServiceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes exactly the parameter list of the Deletes feed, so one set of named arguments
        /// serves both; only the element type of the returned list differs.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange> KeyChangesHomelessProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse< System.Collections.Generic.List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange> > KeyChangesHomelessProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, with no id and no ifMatch, unlike the replace operation below.
        /// </summary>
        void PostHomelessProgramServiceDescriptor (RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor);
        ApiResponse<Object> PostHomelessProgramServiceDescriptorWithHttpInfo (RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor);
        /// <summary>
        /// The order is id, then model, then the optional ifMatch. Swapping id and model fails to
        /// compile because their types differ.
        /// </summary>
        void PutHomelessProgramServiceDescriptor (string id, RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutHomelessProgramServiceDescriptorWithHttpInfo (string id, RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// From here each synchronous member reappears with the same parameters: a void result
        /// becomes a plain Task, and any other result T becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteHomelessProgramServiceDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteHomelessProgramServiceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete>> DeletesHomelessProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete>>> DeletesHomelessProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the extra int? filter in the same position as the blocking list read, so the
        /// named-argument advice given there applies to the async forms too.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexHomelessProgramServiceDescriptor>> GetHomelessProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? homelessProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexHomelessProgramServiceDescriptor>>> GetHomelessProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? homelessProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexHomelessProgramServiceDescriptor> GetHomelessProgramServiceDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexHomelessProgramServiceDescriptor>> GetHomelessProgramServiceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange>> KeyChangesHomelessProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange>>> KeyChangesHomelessProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a plain Task, so completion is the only result the caller gets.
        /// </summary>
        System.Threading.Tasks.Task PostHomelessProgramServiceDescriptorAsync (RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostHomelessProgramServiceDescriptorAsyncWithHttpInfo (RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor);
        System.Threading.Tasks.Task PutHomelessProgramServiceDescriptorAsync (string id, RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutHomelessProgramServiceDescriptorAsyncWithHttpInfo (string id, RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor, string ifMatch = null);
    }
}
