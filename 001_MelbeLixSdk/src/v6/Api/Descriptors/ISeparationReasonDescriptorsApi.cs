/*
 * Declares the calls a separation-reason-descriptor client must offer: Post, Put and Delete by id,
 * a single fetch by id, a filtered list, and lists of tracked deletes and key changes. Each
 * operation has a plain form and a WithHttpInfo form that wraps the same result in ApiResponse,
 * and both have Task-returning versions with the same parameters. The shape matches the other
 * descriptor interfaces except for type and parameter names, so code written against one can be
 * adapted by renaming.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using Polly;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Descriptors;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must meet that interface as well as the 28
    /// members here, split evenly between synchronous and asynchronous forms.
    /// </summary>
    public interface ISeparationReasonDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Needs only the string id; ifMatch defaults to null, so a call with one argument is
        /// valid.
        /// </summary>
        void DeleteSeparationReasonDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; where the plain delete returns void; the Object type
        /// argument means the wrapper carries no typed result.
        /// </summary>
        ApiResponse<Object> DeleteSeparationReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The paging and change-version arguments are nullable with null defaults. For example,
        /// DeletesSeparationReasonDescriptors(offset: 100, limit: 50) sets two of them and leaves
        /// minChangeVersion, maxChangeVersion, totalCount and snapshotIdentifier as null.
        /// </summary>
        List<TrackedChangesRalvoBexSeparationReasonDescriptorDelete> DeletesSeparationReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSeparationReasonDescriptorDelete>> DeletesSeparationReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes seven parameters rather than six, because separationReasonDescriptorId sits before
        /// snapshotIdentifier. A positional caller that passes a snapshot identifier sixth, as in
        /// the Deletes and KeyChanges calls, would here be passing it where an int? is expected,
        /// which does not compile.
        /// </summary>
        List<RalvoBexSeparationReasonDescriptor> GetSeparationReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? separationReasonDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSeparationReasonDescriptor>> GetSeparationReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? separationReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is a string, but the list filter separationReasonDescriptorId is an int?, so
        /// the two lookups cannot share one variable without conversion.
        /// </summary>
        RalvoBexSeparationReasonDescriptor GetSeparationReasonDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the same RalvoBexSeparationReasonDescriptor as the plain lookup, but inside
        /// ApiResponse.
        /// </summary>
        ApiResponse<RalvoBexSeparationReasonDescriptor> GetSeparationReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses the same six parameters in the same order as DeletesSeparationReasonDescriptors;
        /// only the element type of the list differs.
        /// </summary>
        List<TrackedChangesRalvoBexSeparationReasonDescriptorKeyChange> KeyChangesSeparationReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSeparationReasonDescriptorKeyChange>> KeyChangesSeparationReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes just the descriptor object, with no separate id and no ifMatch.
        /// </summary>
        void PostSeparationReasonDescriptor(RalvoBexSeparationReasonDescriptor separationReasonDescriptor);
        ApiResponse<Object> PostSeparationReasonDescriptorWithHttpInfo(RalvoBexSeparationReasonDescriptor separationReasonDescriptor);
        /// <summary>
        /// Takes the id, then the body, then the optional ifMatch, so the id travels apart from the
        /// RalvoBexSeparationReasonDescriptor passed in.
        /// </summary>
        void PutSeparationReasonDescriptor(string id, RalvoBexSeparationReasonDescriptor separationReasonDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSeparationReasonDescriptorWithHttpInfo(string id, RalvoBexSeparationReasonDescriptor separationReasonDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each member is the Task-returning twin of a synchronous one above, with an
        /// identical parameter list.
        /// </summary>
        System.Threading.Tasks.Task DeleteSeparationReasonDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSeparationReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSeparationReasonDescriptorDelete>> DeletesSeparationReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSeparationReasonDescriptorDelete>>> DeletesSeparationReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexSeparationReasonDescriptor>> GetSeparationReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? separationReasonDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSeparationReasonDescriptor>>> GetSeparationReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? separationReasonDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSeparationReasonDescriptor> GetSeparationReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSeparationReasonDescriptor>> GetSeparationReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSeparationReasonDescriptorKeyChange>> KeyChangesSeparationReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSeparationReasonDescriptorKeyChange>>> KeyChangesSeparationReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSeparationReasonDescriptorAsync(RalvoBexSeparationReasonDescriptor separationReasonDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSeparationReasonDescriptorAsyncWithHttpInfo(RalvoBexSeparationReasonDescriptor separationReasonDescriptor);
        System.Threading.Tasks.Task PutSeparationReasonDescriptorAsync(string id, RalvoBexSeparationReasonDescriptor separationReasonDescriptor, string ifMatch = null);
        /// <summary>
        /// Ends the set with the async wrapper form of Put, which returns
        /// Task&lt;ApiResponse&lt;Object&gt;&gt; where PutSeparationReasonDescriptorAsync returns a
        /// bare Task.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSeparationReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexSeparationReasonDescriptor separationReasonDescriptor, string ifMatch = null);
    }
}
