/*
 * Declares the client contract for RalvoBexEventCircumstanceDescriptor records, with the same
 * shape as the other interfaces here: seven operations, 28 members in all. Each operation has a
 * synchronous plain form, a synchronous form returning ApiResponse<T>, and asynchronous Task
 * versions of both. Reads come in three kinds: a filtered page of models, a lookup by string id,
 * and two change lists of tracked-change item types. Writes create, replace or delete by id. Every
 * optional argument is a nullable type defaulting to null.
 */
namespace MelbeLix.Sdk.v6.Api.Composites
{
    using System;
    using System.Collections.Generic;
    using RestSharp;
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.v6.Models.Composites;
    /// <summary>
    /// Implementers must also satisfy IApiAccessor, the base shared with the sibling descriptor
    /// interfaces, so code typed against IApiAccessor can hold any of them.
    /// </summary>
    public interface IEventCircumstanceDescriptorsApi : IApiAccessor
    {
        void DeleteEventCircumstanceDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the void form above, and only the return differs.
        /// ApiResponse&lt;Object&gt; gives the caller a response object even though the operation
        /// has no typed result.
        /// </summary>
        ApiResponse<Object> DeleteEventCircumstanceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        List<TrackedChangesRalvoBexEventCircumstanceDescriptorDelete> DeletesEventCircumstanceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Wraps the list of deletion-tracking items. Its parameter list matches
        /// DeletesEventCircumstanceDescriptors exactly, so switching between the two forms needs no
        /// change to the arguments.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexEventCircumstanceDescriptorDelete>> DeletesEventCircumstanceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The int? filter eventCircumstanceDescriptorId sits sixth, just before
        /// snapshotIdentifier. A call naming only snapshotIdentifier, for example, passes null for
        /// the other six parameters.
        /// </summary>
        List<RalvoBexEventCircumstanceDescriptor> GetEventCircumstanceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eventCircumstanceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEventCircumstanceDescriptor>> GetEventCircumstanceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eventCircumstanceDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexEventCircumstanceDescriptor GetEventCircumstanceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEventCircumstanceDescriptor> GetEventCircumstanceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange items, a separate
        /// type from the deletion items, while sharing the same six parameters as the Deletes list.
        /// </summary>
        List<TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange> KeyChangesEventCircumstanceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange>> KeyChangesEventCircumstanceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the model: no id, no optional argument, and no result in this form.
        /// </summary>
        void PostEventCircumstanceDescriptor(RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor);
        ApiResponse<Object> PostEventCircumstanceDescriptorWithHttpInfo(RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor);
        /// <summary>
        /// Both id and the model are required. ifMatch is the only optional argument and comes last
        /// when passed by position.
        /// </summary>
        void PutEventCircumstanceDescriptor(string id, RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutEventCircumstanceDescriptorWithHttpInfo(string id, RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteEventCircumstanceDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEventCircumstanceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEventCircumstanceDescriptorDelete>> DeletesEventCircumstanceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Three levels of generics: awaiting the Task yields an ApiResponse wrapping the List of
        /// deletion items.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEventCircumstanceDescriptorDelete>>> DeletesEventCircumstanceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexEventCircumstanceDescriptor>> GetEventCircumstanceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eventCircumstanceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEventCircumstanceDescriptor>>> GetEventCircumstanceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eventCircumstanceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEventCircumstanceDescriptor> GetEventCircumstanceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEventCircumstanceDescriptor>> GetEventCircumstanceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange>> KeyChangesEventCircumstanceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange>>> KeyChangesEventCircumstanceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEventCircumstanceDescriptorAsync(RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor);
        /// <summary>
        /// Awaiting this yields ApiResponse&lt;Object&gt;, while awaiting
        /// PostEventCircumstanceDescriptorAsync above yields no value.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEventCircumstanceDescriptorAsyncWithHttpInfo(RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor);
        System.Threading.Tasks.Task PutEventCircumstanceDescriptorAsync(string id, RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEventCircumstanceDescriptorAsyncWithHttpInfo(string id, RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor, string ifMatch = null);
    }
}
