/*
 * Declares the client operations for progress descriptors: delete by id, two change feeds (deletes
 * and key changes), a filtered list read, a single read by id, create and replace. Each operation
 * comes in blocking and Task-based forms, and each of those has a WithHttpInfo twin that returns
 * the result wrapped in ApiResponse. Every parameter after the required id or body is optional and
 * defaults to null.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Implementers must satisfy both this interface and IApiAccessor. Default argument values
    /// declared here apply whenever callers hold the object as IProgressDescriptorsApi.
    /// </summary>
    public interface IProgressDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch is optional. The WithHttpInfo twin returns ApiResponse&lt;Object&gt; where this
        /// form returns nothing.
        /// </summary>
        void DeleteProgressDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteProgressDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// minChangeVersion and maxChangeVersion are long? rather than int?, so a change-version
        /// window can hold values above int.MaxValue.
        /// </summary>
        List<TrackedChangesRalvoBexProgressDescriptorDelete> DeletesProgressDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexProgressDescriptorDelete>> DeletesProgressDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same paging and change-version filters as the feeds, plus an int? progressDescriptorId
        /// filter. Passing null for all of them is permitted by the signature.
        /// </summary>
        List<RalvoBexProgressDescriptor> GetProgressDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? progressDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexProgressDescriptor>> GetProgressDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? progressDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The single-item read takes a string id, while the list filter above takes an int?.
        /// ifNoneMatch is the optional conditional value here, where delete and put take ifMatch
        /// instead.
        /// </summary>
        RalvoBexProgressDescriptor GetProgressDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexProgressDescriptor> GetProgressDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns List&lt;TrackedChangesRalvoBexProgressDescriptorKeyChange&gt;, a different
        /// element type from the deleted-item feed, even though the parameter lists are identical.
        /// </summary>
        List<TrackedChangesRalvoBexProgressDescriptorKeyChange> KeyChangesProgressDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexProgressDescriptorKeyChange>> KeyChangesProgressDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create needs only the progressDescriptor body, and both its forms take exactly one
        /// argument.
        /// </summary>
        void PostProgressDescriptor(RalvoBexProgressDescriptor progressDescriptor);

        ApiResponse<Object> PostProgressDescriptorWithHttpInfo(RalvoBexProgressDescriptor progressDescriptor);
        /// <summary>
        /// Replace needs the id separately from the body, and ifMatch is again optional.
        /// </summary>
        void PutProgressDescriptor(string id, RalvoBexProgressDescriptor progressDescriptor, string ifMatch = null);

        ApiResponse<Object> PutProgressDescriptorWithHttpInfo(string id, RalvoBexProgressDescriptor progressDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-based forms repeat the blocking signatures with unchanged defaults. An
        /// operation that returns void in blocking form returns a bare Task here.
        /// </summary>
        Task DeleteProgressDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteProgressDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexProgressDescriptorDelete>> DeletesProgressDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexProgressDescriptorDelete>>> DeletesProgressDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexProgressDescriptor>> GetProgressDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? progressDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexProgressDescriptor>>> GetProgressDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? progressDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexProgressDescriptor> GetProgressDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Awaiting this yields ApiResponse&lt;RalvoBexProgressDescriptor&gt;, the same wrapper the
        /// blocking WithHttpInfo read returns directly.
        /// </summary>
        Task<ApiResponse<RalvoBexProgressDescriptor>> GetProgressDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexProgressDescriptorKeyChange>> KeyChangesProgressDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexProgressDescriptorKeyChange>>> KeyChangesProgressDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostProgressDescriptorAsync(RalvoBexProgressDescriptor progressDescriptor);

        Task<ApiResponse<Object>> PostProgressDescriptorAsyncWithHttpInfo(RalvoBexProgressDescriptor progressDescriptor);
        /// <summary>
        /// id and ifMatch are both strings, so their positions around the body argument must stay
        /// fixed for existing positional callers to keep binding correctly.
        /// </summary>
        Task PutProgressDescriptorAsync(string id, RalvoBexProgressDescriptor progressDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutProgressDescriptorAsyncWithHttpInfo(string id, RalvoBexProgressDescriptor progressDescriptor, string ifMatch = null);
    }
}
