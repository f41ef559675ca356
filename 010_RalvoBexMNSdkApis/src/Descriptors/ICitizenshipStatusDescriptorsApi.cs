/*
 * Declares the client contract for citizenship status descriptors: deleting one by id, listing
 * deletion records, listing descriptors, fetching one by id, listing key-change records, creating
 * one and replacing one. Each operation comes as a pair. One member returns the payload directly,
 * or nothing. Its WithHttpInfo twin returns an ApiResponse around the same type, with object
 * standing in where no payload is typed. The synchronous members come first, then the same set
 * again as Task-returning Async members. Every filter argument is nullable and defaults to null,
 * so callers supply only the ones they need.
 */
namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    using RalvoBex.MN.Sdk.Client;
    using RalvoBex.MN.Sdk.Models.Descriptors;
    using RestSharp;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface ICitizenshipStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id here is a string, unlike the int? descriptor id filter taken by the list query.
        /// The optional ifMatch defaults to null and can be left out.
        /// </summary>
        void DeleteCitizenshipStatusDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Returns ApiResponse&lt;object&gt; because deletion yields no typed body. Use it when the
        /// caller needs the response wrapper and not just completion.
        /// </summary>
        ApiResponse<object> DeleteCitizenshipStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Yields TrackedChanges delete entries, not descriptor models. The int? offset and limit,
        /// the long? minChangeVersion and maxChangeVersion pair, totalCount and snapshotIdentifier
        /// are all optional and default to null.
        /// </summary>
        List<TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete> DeletesCitizenshipStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete>> DeletesCitizenshipStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes the same leading arguments as the deletes query. An int?
        /// citizenshipStatusDescriptorId is inserted before snapshotIdentifier, so a positional
        /// caller moving between the two methods must account for the shifted slot.
        /// </summary>
        List<RalvoBexCitizenshipStatusDescriptor> GetCitizenshipStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? citizenshipStatusDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexCitizenshipStatusDescriptor>> GetCitizenshipStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? citizenshipStatusDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes ifNoneMatch, not the ifMatch used by delete and put, together with an optional
        /// snapshotIdentifier. Returns a single descriptor instead of a list.
        /// </summary>
        RalvoBexCitizenshipStatusDescriptor GetCitizenshipStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexCitizenshipStatusDescriptor> GetCitizenshipStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Has the same parameter list as the deletes query but yields TrackedChanges key-change
        /// entries.
        /// </summary>
        List<TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange> KeyChangesCitizenshipStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange>> KeyChangesCitizenshipStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creation takes only the model and no id, and returns nothing. The WithHttpInfo twin is
        /// the way to reach the response.
        /// </summary>
        void PostCitizenshipStatusDescriptor(RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor);

        ApiResponse<object> PostCitizenshipStatusDescriptorWithHttpInfo(RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor);

        /// <summary>
        /// Replacement needs both the string id and the full model, and optionally ifMatch.
        /// </summary>
        void PutCitizenshipStatusDescriptor(string id, RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor, string ifMatch = null);

        ApiResponse<object> PutCitizenshipStatusDescriptorWithHttpInfo(string id, RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each synchronous member is repeated in the same order with identical
        /// parameters and defaults. A void result becomes Task, and a result of type T becomes
        /// Task&lt;T&gt;.
        /// </summary>
        Task DeleteCitizenshipStatusDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// In async names the Async suffix comes before WithHttpInfo, not after it.
        /// </summary>
        Task<ApiResponse<object>> DeleteCitizenshipStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete>> DeletesCitizenshipStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete>>> DeletesCitizenshipStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Keeps the extra citizenshipStatusDescriptorId slot before snapshotIdentifier, as the
        /// synchronous list query does.
        /// </summary>
        Task<List<RalvoBexCitizenshipStatusDescriptor>> GetCitizenshipStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? citizenshipStatusDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexCitizenshipStatusDescriptor>>> GetCitizenshipStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? citizenshipStatusDescriptorId = null, string snapshotIdentifier = null);

        Task<RalvoBexCitizenshipStatusDescriptor> GetCitizenshipStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexCitizenshipStatusDescriptor>> GetCitizenshipStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange>> KeyChangesCitizenshipStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange>>> KeyChangesCitizenshipStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task PostCitizenshipStatusDescriptorAsync(RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor);

        Task<ApiResponse<object>> PostCitizenshipStatusDescriptorAsyncWithHttpInfo(RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor);

        Task PutCitizenshipStatusDescriptorAsync(string id, RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor, string ifMatch = null);

        /// <summary>
        /// This is the last member. Any new operation needs both a synchronous and an async entry,
        /// each with its WithHttpInfo twin, to keep the contract symmetric.
        /// </summary>
        Task<ApiResponse<object>> PutCitizenshipStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor, string ifMatch = null);
    }
}
