/*
 * Declares the client contract for community providers as seven operations: delete by id, list
 * deletions, list, get by id, list key changes, create and replace. Each operation comes in four
 * forms: a synchronous call that returns the bare payload or nothing, a synchronous WithHttpInfo
 * call that returns it wrapped in ApiResponse, and Task-returning async twins of both. Unlike the
 * other interfaces here, the four forms of one operation sit side by side instead of in sync and
 * async regions; in C# member order has no effect, so this is layout only. Implementers must also
 * satisfy IApiAccessor. A signature change here must be repeated in every implementing class and
 * checked against callers that pass arguments by position.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// The operations of CommunityProvidersApi (declared by the class, which implements this interface).
    /// </summary>
    public interface ICommunityProvidersApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so callers who need the response wrapper use the WithHttpInfo form
        /// below. C# takes optional-parameter defaults from the type the call is compiled against,
        /// so callers holding this interface always get null for ifMatch, whatever default an
        /// implementing class declares.
        /// </summary>
        void DeleteCommunityProviderById(string id, string ifMatch = null);
        /// <summary>
        /// The wrapper's type argument is Object, so this form promises no typed payload; the
        /// ApiResponse itself is what it adds over the void form.
        /// </summary>
        ApiResponse<Object> DeleteCommunityProviderByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a plain Task with no result. Awaiting it only tells the caller the call
        /// finished, or rethrows the exception the task faulted with.
        /// </summary>
        System.Threading.Tasks.Task DeleteCommunityProviderByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCommunityProviderByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Each list method in this file takes offset, limit, minChangeVersion, maxChangeVersion
        /// and totalCount first, in that order, and snapshotIdentifier last. A positional call such
        /// as DeletesCommunityProviders(0, 100) therefore sets offset 0 and limit 100 and leaves
        /// the rest null.
        /// </summary>
        List<TrackedChangesRalvoBexCommunityProviderDelete> DeletesCommunityProviders(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The change-version bounds are long? while offset and limit are int?. A version such as
        /// 3,000,000,000, which is above int.MaxValue of 2,147,483,647, can therefore still be
        /// passed as a bound.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexCommunityProviderDelete>> DeletesCommunityProvidersWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCommunityProviderDelete>> DeletesCommunityProvidersAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCommunityProviderDelete>>> DeletesCommunityProvidersAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Each filter is nullable with a null default, so leaving a filter out is distinct from
        /// giving a real value: schoolIndicator: false passes false, while omitting it passes null.
        /// Filters after the first five are clearer by name, as in
        /// GetCommunityProviders(communityOrganizationId: 42).
        /// </summary>
        List<RalvoBexCommunityProvider> GetCommunityProviders(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? communityProviderId = null, int? communityOrganizationId = null, string providerCategoryDescriptor = null, string providerProfitabilityDescriptor = null, string providerStatusDescriptor = null, bool? licenseExemptIndicator = null, bool? schoolIndicator = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keep this parameter list in step with the other three forms of the operation. Inserting
        /// a parameter anywhere but the end shifts each later positional argument, so an int meant
        /// for communityOrganizationId could land in a new int? placed ahead of it without any
        /// compile error.
        /// </summary>
        ApiResponse<List<RalvoBexCommunityProvider>> GetCommunityProvidersWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? communityProviderId = null, int? communityOrganizationId = null, string providerCategoryDescriptor = null, string providerProfitabilityDescriptor = null, string providerStatusDescriptor = null, bool? licenseExemptIndicator = null, bool? schoolIndicator = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexCommunityProvider>> GetCommunityProvidersAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? communityProviderId = null, int? communityOrganizationId = null, string providerCategoryDescriptor = null, string providerProfitabilityDescriptor = null, string providerStatusDescriptor = null, bool? licenseExemptIndicator = null, bool? schoolIndicator = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCommunityProvider>>> GetCommunityProvidersAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? communityProviderId = null, int? communityOrganizationId = null, string providerCategoryDescriptor = null, string providerProfitabilityDescriptor = null, string providerStatusDescriptor = null, bool? licenseExemptIndicator = null, bool? schoolIndicator = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is a required string, unlike the int? communityProviderId used as a list
        /// filter. ifNoneMatch and snapshotIdentifier both default to null.
        /// </summary>
        RalvoBexCommunityProvider GetCommunityProvidersById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCommunityProvider> GetCommunityProvidersByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexCommunityProvider> GetCommunityProvidersByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCommunityProvider>> GetCommunityProvidersByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same parameter list as DeletesCommunityProviders and differs only in the
        /// element type of the returned list, so code that pages through both can build the
        /// arguments once.
        /// </summary>
        List<TrackedChangesRalvoBexCommunityProviderKeyChange> KeyChangesCommunityProviders(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCommunityProviderKeyChange>> KeyChangesCommunityProvidersWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCommunityProviderKeyChange>> KeyChangesCommunityProvidersAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCommunityProviderKeyChange>>> KeyChangesCommunityProvidersAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the body; unlike Put it has no separate id argument and no ifMatch.
        /// </summary>
        void PostCommunityProvider(RalvoBexCommunityProvider communityProvider);
        ApiResponse<Object> PostCommunityProviderWithHttpInfo(RalvoBexCommunityProvider communityProvider);
        System.Threading.Tasks.Task PostCommunityProviderAsync(RalvoBexCommunityProvider communityProvider);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCommunityProviderAsyncWithHttpInfo(RalvoBexCommunityProvider communityProvider);
        /// <summary>
        /// The id is passed apart from the body, so nothing in this signature ties id to any value
        /// inside communityProvider. ifMatch is optional, as it is on delete.
        /// </summary>
        void PutCommunityProvider(string id, RalvoBexCommunityProvider communityProvider, string ifMatch = null);
        ApiResponse<Object> PutCommunityProviderWithHttpInfo(string id, RalvoBexCommunityProvider communityProvider, string ifMatch = null);
        System.Threading.Tasks.Task PutCommunityProviderAsync(string id, RalvoBexCommunityProvider communityProvider, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCommunityProviderAsyncWithHttpInfo(string id, RalvoBexCommunityProvider communityProvider, string ifMatch = null);
    }
}
