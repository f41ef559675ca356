/*
 * Declares the contract for fetching, creating, replacing and deleting RalvoBexLocaleDescriptor
 * records, and for listing their tracked delete and key-change entries. Each of the seven
 * operations has four forms. A synchronous call returns the bare result, and a synchronous
 * WithHttpInfo call returns the same result wrapped in Client.ApiResponse. Each of these has a
 * Task-based counterpart. Operations without a result return void or Task, while their
 * WithHttpInfo forms return an ApiResponse of Object.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Any class implementing this interface must supply all 28 members below, plus whatever
    /// IApiAccessor declares, so adding a member here breaks every implementer until it is added
    /// there too.
    /// </summary>
    public interface ILocaleDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required; ifMatch may be left out. This form returns nothing, so a caller
        /// that needs the response object must use the WithHttpInfo variant.
        /// </summary>
        void DeleteLocaleDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// The null defaults declared in this interface apply to any call made through an
        /// ILocaleDescriptorsApi reference, even if an implementing class declares different
        /// defaults on its own method.
        /// </summary>
        Client.ApiResponse<Object> DeleteLocaleDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// All six parameters are nullable and default to null, so a call with no arguments
        /// compiles and leaves each one unset. offset and limit are both int?, so the positional
        /// call (0, 25) sets offset 0 and limit 25, and a swapped pair still compiles; named
        /// arguments avoid that mix-up.
        /// </summary>
        List<TrackedChangesRalvoBexLocaleDescriptorDelete> DeletesLocaleDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Client.ApiResponse<List<TrackedChangesRalvoBexLocaleDescriptorDelete>> DeletesLocaleDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same paging and change-version parameters as the delete listing, plus
        /// localeDescriptorId before snapshotIdentifier. A positional string in sixth place
        /// therefore compiles against DeletesLocaleDescriptors but not here.
        /// </summary>
        List<RalvoBexLocaleDescriptor> GetLocaleDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localeDescriptorId = null, string snapshotIdentifier = null);
        Client.ApiResponse<List<RalvoBexLocaleDescriptor>> GetLocaleDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is a required string, unlike the optional int? localeDescriptorId filter on the list
        /// query; ifNoneMatch and snapshotIdentifier may be omitted.
        /// </summary>
        RalvoBexLocaleDescriptor GetLocaleDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Client.ApiResponse<RalvoBexLocaleDescriptor> GetLocaleDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Parameters match DeletesLocaleDescriptors exactly in type and order; only the element
        /// type of the returned list differs (KeyChange rather than Delete).
        /// </summary>
        List<TrackedChangesRalvoBexLocaleDescriptorKeyChange> KeyChangesLocaleDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Client.ApiResponse<List<TrackedChangesRalvoBexLocaleDescriptorKeyChange>> KeyChangesLocaleDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the body and no id, whereas PutLocaleDescriptor needs both.
        /// </summary>
        void PostLocaleDescriptor (RalvoBexLocaleDescriptor localeDescriptor);
        Client.ApiResponse<Object> PostLocaleDescriptorWithHttpInfo (RalvoBexLocaleDescriptor localeDescriptor);
        /// <summary>
        /// id comes before the body, and neither has a default; ifMatch is last and optional.
        /// </summary>
        void PutLocaleDescriptor (string id, RalvoBexLocaleDescriptor localeDescriptor, string ifMatch = null);
        Client.ApiResponse<Object> PutLocaleDescriptorWithHttpInfo (string id, RalvoBexLocaleDescriptor localeDescriptor, string ifMatch = null);

        /// <summary>
        /// This block repeats the synchronous members above one for one, in the same order and with
        /// the same parameters and defaults; void becomes Task and a result T becomes
        /// Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteLocaleDescriptorByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// In these names Async comes before WithHttpInfo, so a call written as
        /// ...WithHttpInfoAsync will not resolve.
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> DeleteLocaleDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocaleDescriptorDelete>> DeletesLocaleDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<List<TrackedChangesRalvoBexLocaleDescriptorDelete>>> DeletesLocaleDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexLocaleDescriptor>> GetLocaleDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<List<RalvoBexLocaleDescriptor>>> GetLocaleDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexLocaleDescriptor> GetLocaleDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<RalvoBexLocaleDescriptor>> GetLocaleDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocaleDescriptorKeyChange>> KeyChangesLocaleDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<List<TrackedChangesRalvoBexLocaleDescriptorKeyChange>>> KeyChangesLocaleDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostLocaleDescriptorAsync (RalvoBexLocaleDescriptor localeDescriptor);
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PostLocaleDescriptorAsyncWithHttpInfo (RalvoBexLocaleDescriptor localeDescriptor);
        System.Threading.Tasks.Task PutLocaleDescriptorAsync (string id, RalvoBexLocaleDescriptor localeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PutLocaleDescriptorAsyncWithHttpInfo (string id, RalvoBexLocaleDescriptor localeDescriptor, string ifMatch = null);
    }
}
