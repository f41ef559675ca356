/*
 * Declares the contract for staff identification system descriptor records: calls named for
 * listing, fetching by id, creating, replacing and deleting them, and for reading their tracked
 * deletes and key changes. Every operation comes in four forms: a plain call, a WithHttpInfo call
 * returning an ApiResponse wrapper, and Task-returning versions of both with identical parameters.
 * The list-style calls share one set of paging and change-version parameters, while single-record
 * calls are keyed by a string id. No shared state or call order is declared here; that belongs to
 * the implementing class.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors {
    /// <summary>
    /// Extends IApiAccessor and declares 28 methods, seven operations times four variants, so
    /// changing one operation's parameters means repeating the change in all four signatures to
    /// keep them aligned.
    /// </summary>
    public interface IStaffIdentificationSystemDescriptorsApi : IApiAccessor {
        /// <summary>
        /// Returns nothing, so a caller that needs the ApiResponse for this delete must use the
        /// WithHttpInfo variant instead; ifMatch is optional and defaults to null.
        /// </summary>
        void DeleteStaffIdentificationSystemDescriptorById (string id, string ifMatch=null);
        ApiResponse<Object> DeleteStaffIdentificationSystemDescriptorByIdWithHttpInfo (string id, string ifMatch=null);
        /// <summary>
        /// All six parameters are nullable with null defaults, so a caller can pass none of them.
        /// Offset and limit are int? while the change-version bounds are long?, and the result
        /// holds tracked delete records, not descriptors.
        /// </summary>
        List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorDelete> DeletesStaffIdentificationSystemDescriptors (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        ApiResponse<List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorDelete>> DeletesStaffIdentificationSystemDescriptorsWithHttpInfo (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        /// <summary>
        /// Takes the Deletes parameters plus an int? staffIdentificationSystemDescriptorId placed
        /// before snapshotIdentifier, so positional callers must count arguments carefully. This id
        /// is an int, unlike the string id of the by-id methods.
        /// </summary>
        List<RalvoBexStaffIdentificationSystemDescriptor> GetStaffIdentificationSystemDescriptors (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? staffIdentificationSystemDescriptorId=null, string snapshotIdentifier=null);
        ApiResponse<List<RalvoBexStaffIdentificationSystemDescriptor>> GetStaffIdentificationSystemDescriptorsWithHttpInfo (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? staffIdentificationSystemDescriptorId=null, string snapshotIdentifier=null);
        /// <summary>
        /// Takes ifNoneMatch where the delete and put calls take ifMatch; both it and
        /// snapshotIdentifier default to null.
        /// </summary>
        RalvoBexStaffIdentificationSystemDescriptor GetStaffIdentificationSystemDescriptorsById (string id, string ifNoneMatch=null, string snapshotIdentifier=null);
        ApiResponse<RalvoBexStaffIdentificationSystemDescriptor> GetStaffIdentificationSystemDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch=null, string snapshotIdentifier=null);
        /// <summary>
        /// Same parameter list as the Deletes call, but the returned list holds key-change records.
        /// </summary>
        List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorKeyChange> KeyChangesStaffIdentificationSystemDescriptors (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        ApiResponse<List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorKeyChange>> KeyChangesStaffIdentificationSystemDescriptorsWithHttpInfo (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        /// <summary>
        /// Takes only the descriptor body, with no id or ifMatch, unlike Put, which needs the
        /// string id as well.
        /// </summary>
        void PostStaffIdentificationSystemDescriptor (RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor);
        ApiResponse<Object> PostStaffIdentificationSystemDescriptorWithHttpInfo (RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor);
        void PutStaffIdentificationSystemDescriptor (string id, RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor, string ifMatch=null);
        ApiResponse<Object> PutStaffIdentificationSystemDescriptorWithHttpInfo (string id, RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor, string ifMatch=null);
        /// <summary>
        /// Each async method from here mirrors a synchronous one above with the same parameters in
        /// the same order, a bare Task replacing void and Task&lt;T&gt; wrapping the other return
        /// types.
        /// </summary>
        System.Threading.Tasks.Task DeleteStaffIdentificationSystemDescriptorByIdAsync (string id, string ifMatch=null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStaffIdentificationSystemDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch=null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorDelete>> DeletesStaffIdentificationSystemDescriptorsAsync (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorDelete>>> DeletesStaffIdentificationSystemDescriptorsAsyncWithHttpInfo (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<List<RalvoBexStaffIdentificationSystemDescriptor>> GetStaffIdentificationSystemDescriptorsAsync (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? staffIdentificationSystemDescriptorId=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffIdentificationSystemDescriptor>>> GetStaffIdentificationSystemDescriptorsAsyncWithHttpInfo (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? staffIdentificationSystemDescriptorId=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<RalvoBexStaffIdentificationSystemDescriptor> GetStaffIdentificationSystemDescriptorsByIdAsync (string id, string ifNoneMatch=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffIdentificationSystemDescriptor>> GetStaffIdentificationSystemDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorKeyChange>> KeyChangesStaffIdentificationSystemDescriptorsAsync (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffIdentificationSystemDescriptorKeyChange>>> KeyChangesStaffIdentificationSystemDescriptorsAsyncWithHttpInfo (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task PostStaffIdentificationSystemDescriptorAsync (RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStaffIdentificationSystemDescriptorAsyncWithHttpInfo (RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor);
        System.Threading.Tasks.Task PutStaffIdentificationSystemDescriptorAsync (string id, RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor, string ifMatch=null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStaffIdentificationSystemDescriptorAsyncWithHttpInfo (string id, RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor, string ifMatch=null);
        }
}
