/*
 * Declares the client contract for medium of instruction descriptors with the same seven-operation
 * layout as the other descriptor interfaces: Delete by id, Deletes, Get, Get by id, KeyChanges,
 * Post and Put. Every operation has a plain and a WithHttpInfo form, and each of those has an
 * Async twin returning a Task. The interface holds no state and imposes no call order. Anything an
 * implementation shares between calls comes through IApiAccessor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Any class implementing this must provide all 28 members. A signature change to one operation
    /// has to be carried into its three sibling forms and into every implementer.
    /// </summary>
    public interface IMediumOfInstructionDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The plain Delete returns nothing. Its WithHttpInfo sibling returns
        /// ApiResponse&lt;Object&gt; for callers that need the wrapper.
        /// </summary>
        void DeleteMediumOfInstructionDescriptorById (string id, string ifMatch= null);
        ApiResponse<Object> DeleteMediumOfInstructionDescriptorByIdWithHttpInfo (string id, string ifMatch= null);
        /// <summary>
        /// Every parameter is optional and defaults to null, so a bare call with no arguments
        /// compiles. When calling through this interface, these defaults apply rather than any an
        /// implementing class declares.
        /// </summary>
        List<TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete> DeletesMediumOfInstructionDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete>> DeletesMediumOfInstructionDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike Deletes and KeyChanges, Get has an int? mediumOfInstructionDescriptorId filter
        /// before snapshotIdentifier. Passing snapshotIdentifier by position in the sixth slot
        /// therefore fails to compile, and naming it avoids that.
        /// </summary>
        List<RalvoBexMediumOfInstructionDescriptor> GetMediumOfInstructionDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? mediumOfInstructionDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexMediumOfInstructionDescriptor>> GetMediumOfInstructionDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? mediumOfInstructionDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is a string, unlike the int? filter on the list Get above. The optional
        /// ifNoneMatch takes the place of the ifMatch used by Delete and Put.
        /// </summary>
        RalvoBexMediumOfInstructionDescriptor GetMediumOfInstructionDescriptorsById (string id, string ifNoneMatch= null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexMediumOfInstructionDescriptor> GetMediumOfInstructionDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch= null, string snapshotIdentifier = null);
        /// <summary>
        /// KeyChanges uses the same six parameters as Deletes but yields the KeyChange
        /// tracked-change element type.
        /// </summary>
        List<TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange> KeyChangesMediumOfInstructionDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange>> KeyChangesMediumOfInstructionDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post receives only the model, so no id or ifMatch argument is involved.
        /// </summary>
        void PostMediumOfInstructionDescriptor (RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor);
        ApiResponse<Object> PostMediumOfInstructionDescriptorWithHttpInfo (RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor);
        /// <summary>
        /// Put needs the id string in addition to the model, with ifMatch optional and last.
        /// </summary>
        void PutMediumOfInstructionDescriptor (string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch= null);
        ApiResponse<Object> PutMediumOfInstructionDescriptorWithHttpInfo (string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch= null);

        /// <summary>
        /// Async members repeat the synchronous parameter lists unchanged, returning Task for a
        /// void counterpart and Task&lt;T&gt; otherwise.
        /// </summary>
        System.Threading.Tasks.Task DeleteMediumOfInstructionDescriptorByIdAsync (string id, string ifMatch= null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteMediumOfInstructionDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch= null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete>> DeletesMediumOfInstructionDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete>>> DeletesMediumOfInstructionDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async list Get has the same parameter order as the synchronous one, including the
        /// int? filter ahead of snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexMediumOfInstructionDescriptor>> GetMediumOfInstructionDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? mediumOfInstructionDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexMediumOfInstructionDescriptor>>> GetMediumOfInstructionDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? mediumOfInstructionDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexMediumOfInstructionDescriptor> GetMediumOfInstructionDescriptorsByIdAsync (string id, string ifNoneMatch= null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexMediumOfInstructionDescriptor>> GetMediumOfInstructionDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch= null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange>> KeyChangesMediumOfInstructionDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange>>> KeyChangesMediumOfInstructionDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostMediumOfInstructionDescriptorAsync (RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostMediumOfInstructionDescriptorAsyncWithHttpInfo (RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor);
        System.Threading.Tasks.Task PutMediumOfInstructionDescriptorAsync (string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch= null);
        /// <summary>
        /// This closes the 14 asynchronous members, each paired with exactly one synchronous
        /// member.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutMediumOfInstructionDescriptorAsyncWithHttpInfo (string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch= null);

    }
}
