/*
 * Declares the contract for state abbreviation descriptor records: seven operations named for
 * listing, single fetch, create, replace, delete, tracked deletes and key changes. Each appears
 * four times, as a plain call, a WithHttpInfo call returning ApiResponse, and Task-returning
 * versions of both with the same parameters. List-style calls share nullable paging,
 * change-version, totalCount and snapshot parameters, while single-record calls take a string id.
 * Any state or call ordering lives in the implementing class.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors {
    /// <summary>
    /// Extends IApiAccessor with 28 method signatures; keep the four variants of each operation in
    /// step when editing any one of them.
    /// </summary>
    public interface IStateAbbreviationDescriptorsApi : IApiAccessor {
        /// <summary>
        /// Void result with a required string id and optional ifMatch; use the WithHttpInfo form
        /// when the response wrapper is needed.
        /// </summary>
        void DeleteStateAbbreviationDescriptorById (string id, string ifMatch=null);
        ApiResponse<Object> DeleteStateAbbreviationDescriptorByIdWithHttpInfo (string id, string ifMatch=null);
        /// <summary>
        /// Every parameter is nullable and defaults to null; the list holds tracked delete records
        /// for this descriptor type.
        /// </summary>
        List<TrackedChangesRalvoBexStateAbbreviationDescriptorDelete> DeletesStateAbbreviationDescriptors (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        ApiResponse<List<TrackedChangesRalvoBexStateAbbreviationDescriptorDelete>> DeletesStateAbbreviationDescriptorsWithHttpInfo (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        /// <summary>
        /// Adds an int? stateAbbreviationDescriptorId filter before snapshotIdentifier, so this int
        /// id differs in type from the string id used by the by-id calls.
        /// </summary>
        List<RalvoBexStateAbbreviationDescriptor> GetStateAbbreviationDescriptors (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? stateAbbreviationDescriptorId=null, string snapshotIdentifier=null);
        ApiResponse<List<RalvoBexStateAbbreviationDescriptor>> GetStateAbbreviationDescriptorsWithHttpInfo (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? stateAbbreviationDescriptorId=null, string snapshotIdentifier=null);
        /// <summary>
        /// Takes ifNoneMatch rather than ifMatch, alongside an optional snapshotIdentifier.
        /// </summary>
        RalvoBexStateAbbreviationDescriptor GetStateAbbreviationDescriptorsById (string id, string ifNoneMatch=null, string snapshotIdentifier=null);
        ApiResponse<RalvoBexStateAbbreviationDescriptor> GetStateAbbreviationDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch=null, string snapshotIdentifier=null);
        /// <summary>
        /// Same parameters as the Deletes call; the list holds key-change records instead.
        /// </summary>
        List<TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange> KeyChangesStateAbbreviationDescriptors (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        ApiResponse<List<TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange>> KeyChangesStateAbbreviationDescriptorsWithHttpInfo (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        /// <summary>
        /// Body-only create: no id and no ifMatch, in contrast with Put.
        /// </summary>
        void PostStateAbbreviationDescriptor (RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor);
        ApiResponse<Object> PostStateAbbreviationDescriptorWithHttpInfo (RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor);
        void PutStateAbbreviationDescriptor (string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch=null);
        ApiResponse<Object> PutStateAbbreviationDescriptorWithHttpInfo (string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch=null);
        /// <summary>
        /// The async methods that follow repeat the synchronous signatures in the same order,
        /// returning Task for void and Task&lt;T&gt; for everything else.
        /// </summary>
        System.Threading.Tasks.Task DeleteStateAbbreviationDescriptorByIdAsync (string id, string ifMatch=null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStateAbbreviationDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch=null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStateAbbreviationDescriptorDelete>> DeletesStateAbbreviationDescriptorsAsync (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStateAbbreviationDescriptorDelete>>> DeletesStateAbbreviationDescriptorsAsyncWithHttpInfo (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<List<RalvoBexStateAbbreviationDescriptor>> GetStateAbbreviationDescriptorsAsync (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? stateAbbreviationDescriptorId=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStateAbbreviationDescriptor>>> GetStateAbbreviationDescriptorsAsyncWithHttpInfo (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? stateAbbreviationDescriptorId=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<RalvoBexStateAbbreviationDescriptor> GetStateAbbreviationDescriptorsByIdAsync (string id, string ifNoneMatch=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStateAbbreviationDescriptor>> GetStateAbbreviationDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange>> KeyChangesStateAbbreviationDescriptorsAsync (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange>>> KeyChangesStateAbbreviationDescriptorsAsyncWithHttpInfo (int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task PostStateAbbreviationDescriptorAsync (RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStateAbbreviationDescriptorAsyncWithHttpInfo (RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor);
        /// <summary>
        /// Async replace; the id and body are required and ifMatch, last, defaults to null.
        /// </summary>
        System.Threading.Tasks.Task PutStateAbbreviationDescriptorAsync (string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch=null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStateAbbreviationDescriptorAsyncWithHttpInfo (string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch=null);
        }
}
