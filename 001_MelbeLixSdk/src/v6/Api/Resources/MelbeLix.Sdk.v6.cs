/*
 * Declares client contracts for three resource collections. Each contract is an interface that
 * extends IApiAccessor and holds only signatures, so building, sending and parsing requests
 * belongs to whatever class implements it. All three share one shape: seven operations (delete by
 * id, list deletions, list, get by id, list key changes, create, replace), each offered in four
 * forms. The forms differ only in whether the call blocks and whether the ApiResponse wrapper is
 * returned. Read operations take paging, change-version and snapshot arguments, while write
 * operations take an id, a body, or both.
 */
namespace MelbeLix.Sdk.v6.Api.Resources
{
    using System;
    using System.Collections.Generic;
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.v6.Models.Resources;

    /// <summary>
    /// Adding, removing or retyping any member here breaks every implementing class. The four forms
    /// of an operation are easiest to keep consistent when they are changed together, since callers
    /// may switch between them.
    /// </summary>
    public interface IEducationOrganizationNetworkAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the resource id as a required string and an optional ifMatch that defaults to
        /// null. Returning void, this form hands the caller no status or headers; the WithHttpInfo
        /// twin below returns them wrapped in ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteEducationOrganizationNetworkAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// Has the same parameters as the void form but returns ApiResponse&lt;Object&gt;. C#
        /// cannot overload on return type alone, so the WithHttpInfo suffix is what keeps the two
        /// names distinct.
        /// </summary>
        ApiResponse<Object> DeleteEducationOrganizationNetworkAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChanges delete items rather than resources and accepts no resource-field
        /// filters. Its only arguments are offset, limit, the two change-version bounds, totalCount
        /// and snapshotIdentifier. Change versions are long? while offset and limit are int?, so
        /// version bounds above 2,147,483,647 fit but paging values that large do not.
        /// </summary>
        List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete> DeletesEducationOrganizationNetworkAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Parameter order matches the plain deletions call exactly, so a caller can move between
        /// the two forms without touching arguments.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete>> DeletesEducationOrganizationNetworkAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Every argument is an optional nullable parameter that defaults to null. A call such as
        /// GetEducationOrganizationNetworkAssociations(limit: 25, beginDate: someDate) leaves the
        /// other nine arguments null. Filters follow the paging arguments positionally, so named
        /// arguments are the safer habit. Inserting a new parameter mid-list would rebind existing
        /// positional calls that happen to have a matching type.
        /// </summary>
        List<RalvoBexEducationOrganizationNetworkAssociation> GetEducationOrganizationNetworkAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? memberEducationOrganizationId = null, int? educationOrganizationNetworkId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// C# compiles optional-parameter defaults into each call site. Changing a default here, or
        /// in its plain twin, therefore reaches existing callers only after they are recompiled.
        /// </summary>
        ApiResponse<List<RalvoBexEducationOrganizationNetworkAssociation>> GetEducationOrganizationNetworkAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? memberEducationOrganizationId = null, int? educationOrganizationNetworkId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up one item by its required string id, with ifNoneMatch and snapshotIdentifier
        /// optional and null by default. Unlike the list form, it returns a single association
        /// object rather than a list.
        /// </summary>
        RalvoBexEducationOrganizationNetworkAssociation GetEducationOrganizationNetworkAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationOrganizationNetworkAssociation> GetEducationOrganizationNetworkAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors the deletions listing parameter for parameter but yields KeyChange items. Both
        /// feeds therefore accept the same offset, limit and change-version window.
        /// </summary>
        List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange> KeyChangesEducationOrganizationNetworkAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange>> KeyChangesEducationOrganizationNetworkAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the body: no id and no ifMatch, unlike Put. The body is the one
        /// non-optional parameter, so every call must supply it, although the reference type still
        /// admits null.
        /// </summary>
        void PostEducationOrganizationNetworkAssociation(RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation);
        ApiResponse<Object> PostEducationOrganizationNetworkAssociationWithHttpInfo(RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation);
        /// <summary>
        /// Replace takes the id separately from the body, plus an optional ifMatch. The id argument
        /// and any identifier carried inside the body are two separate inputs that the signature
        /// does not tie together.
        /// </summary>
        void PutEducationOrganizationNetworkAssociation(string id, RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation, string ifMatch = null);
        ApiResponse<Object> PutEducationOrganizationNetworkAssociationWithHttpInfo(string id, RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation, string ifMatch = null);
        /// <summary>
        /// The asynchronous forms repeat the synchronous parameter lists exactly and wrap each
        /// result in a Task. A void operation becomes a plain Task, and ApiResponse&lt;Object&gt;
        /// becomes Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteEducationOrganizationNetworkAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEducationOrganizationNetworkAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Awaiting the result yields the same element type as the synchronous deletions listing.
        /// The next member places Async before the WithHttpInfo suffix, an ordering every contract
        /// here keeps.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete>> DeletesEducationOrganizationNetworkAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete>>> DeletesEducationOrganizationNetworkAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same eleven optional arguments, in the same order, as the synchronous list
        /// call. Switching a call between the two forms needs no argument changes beyond awaiting
        /// the result.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexEducationOrganizationNetworkAssociation>> GetEducationOrganizationNetworkAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? memberEducationOrganizationId = null, int? educationOrganizationNetworkId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationOrganizationNetworkAssociation>>> GetEducationOrganizationNetworkAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? memberEducationOrganizationId = null, int? educationOrganizationNetworkId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEducationOrganizationNetworkAssociation> GetEducationOrganizationNetworkAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationOrganizationNetworkAssociation>> GetEducationOrganizationNetworkAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaits to the same KeyChange list as the blocking form, with the same six optional
        /// arguments.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange>> KeyChangesEducationOrganizationNetworkAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange>>> KeyChangesEducationOrganizationNetworkAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the body alone, like its synchronous twin. The returned Task completes without a
        /// value, so status and headers come through the WithHttpInfo form on the next member.
        /// </summary>
        System.Threading.Tasks.Task PostEducationOrganizationNetworkAssociationAsync(RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEducationOrganizationNetworkAssociationAsyncWithHttpInfo(RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation);
        /// <summary>
        /// The order is id first, body second and ifMatch last with a null default, matching the
        /// blocking Put.
        /// </summary>
        System.Threading.Tasks.Task PutEducationOrganizationNetworkAssociationAsync(string id, RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEducationOrganizationNetworkAssociationAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationNetworkAssociation educationOrganizationNetworkAssociation, string ifMatch = null);
    }
}

namespace MelbeLix.Sdk.v6.Api.Resources {
    using System;
    using System.Collections.Generic;
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.v6.Models.Resources;

    /// <summary>
    /// Uses the same seven-operation, four-form layout as the associations contract above, applied
    /// to the network resource itself. Only the list filters and the model types differ.
    /// </summary>
    public interface IEducationOrganizationNetworksApi : IApiAccessor
    {
        void DeleteEducationOrganizationNetworkById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteEducationOrganizationNetworkByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same six paging, change-version and snapshot arguments as the other deletions
        /// feeds, and returns network delete items.
        /// </summary>
        List<TrackedChangesRalvoBexEducationOrganizationNetworkDelete> DeletesEducationOrganizationNetworks(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationNetworkDelete>> DeletesEducationOrganizationNetworksWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes eight arguments in total: the five paging and change-version ones, an int?
        /// educationOrganizationNetworkId, a string networkPurposeDescriptor and
        /// snapshotIdentifier. Unlike the association list, it has no string id filter and no date
        /// range.
        /// </summary>
        List<RalvoBexEducationOrganizationNetwork> GetEducationOrganizationNetworks(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationNetworkId = null, string networkPurposeDescriptor = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEducationOrganizationNetwork>> GetEducationOrganizationNetworksWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationNetworkId = null, string networkPurposeDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// The by-id lookup takes a string id, whereas the list filter
        /// educationOrganizationNetworkId is an int?. Because the two are typed differently,
        /// neither can be passed in the other's place without conversion.
        /// </summary>
        RalvoBexEducationOrganizationNetwork GetEducationOrganizationNetworksById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationOrganizationNetwork> GetEducationOrganizationNetworksByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexEducationOrganizationNetworkKeyChange> KeyChangesEducationOrganizationNetworks(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationNetworkKeyChange>> KeyChangesEducationOrganizationNetworksWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes a RalvoBexEducationOrganizationNetwork as its only, required argument.
        /// </summary>
        void PostEducationOrganizationNetwork(RalvoBexEducationOrganizationNetwork educationOrganizationNetwork);
        ApiResponse<Object> PostEducationOrganizationNetworkWithHttpInfo(RalvoBexEducationOrganizationNetwork educationOrganizationNetwork);
        /// <summary>
        /// Replace additionally needs the string id and accepts an optional ifMatch, the same
        /// pattern the association contract uses.
        /// </summary>
        void PutEducationOrganizationNetwork(string id, RalvoBexEducationOrganizationNetwork educationOrganizationNetwork, string ifMatch = null);
        ApiResponse<Object> PutEducationOrganizationNetworkWithHttpInfo(string id, RalvoBexEducationOrganizationNetwork educationOrganizationNetwork, string ifMatch = null);
        /// <summary>
        /// The asynchronous forms follow the same rule as above: identical parameters, with results
        /// wrapped in Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteEducationOrganizationNetworkByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEducationOrganizationNetworkByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationOrganizationNetworkDelete>> DeletesEducationOrganizationNetworksAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationNetworkDelete>>> DeletesEducationOrganizationNetworksAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaits to a List&lt;RalvoBexEducationOrganizationNetwork&gt;. All eight arguments remain
        /// optional, so a call with no arguments still compiles.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexEducationOrganizationNetwork>> GetEducationOrganizationNetworksAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationNetworkId = null, string networkPurposeDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationOrganizationNetwork>>> GetEducationOrganizationNetworksAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationNetworkId = null, string networkPurposeDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEducationOrganizationNetwork> GetEducationOrganizationNetworksByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationOrganizationNetwork>> GetEducationOrganizationNetworksByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The key-change feed keeps the six-argument shape shared by every deletions and
        /// key-change member in this namespace.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationOrganizationNetworkKeyChange>> KeyChangesEducationOrganizationNetworksAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationNetworkKeyChange>>> KeyChangesEducationOrganizationNetworksAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEducationOrganizationNetworkAsync(RalvoBexEducationOrganizationNetwork educationOrganizationNetwork);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEducationOrganizationNetworkAsyncWithHttpInfo(RalvoBexEducationOrganizationNetwork educationOrganizationNetwork);
        System.Threading.Tasks.Task PutEducationOrganizationNetworkAsync(string id, RalvoBexEducationOrganizationNetwork educationOrganizationNetwork, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEducationOrganizationNetworkAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationNetwork educationOrganizationNetwork, string ifMatch = null);
    }
}

namespace MelbeLix.Sdk.v6.Api.Resources
{
    using System;
    using System.Collections.Generic;
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.v6.Models.Resources;

    /// <summary>
    /// A third contract with the same layout, for peer associations. Its list form filters on a
    /// pair of int? organization ids instead of a network id and dates.
    /// </summary>
    public interface IEducationOrganizationPeerAssociationsApi : IApiAccessor
    {
        void DeleteEducationOrganizationPeerAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteEducationOrganizationPeerAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same six arguments as the other deletions feeds and returns peer-association
        /// delete items.
        /// </summary>
        List<TrackedChangesRalvoBexEducationOrganizationPeerAssociationDelete> DeletesEducationOrganizationPeerAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationPeerAssociationDelete>> DeletesEducationOrganizationPeerAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes nine arguments: the five paging and change-version ones, educationOrganizationId
        /// and peerEducationOrganizationId as int?, a string id and snapshotIdentifier. Both
        /// organization ids are nullable, so a call can set just one side, for example
        /// educationOrganizationId: 5 with peerEducationOrganizationId left null.
        /// </summary>
        List<RalvoBexEducationOrganizationPeerAssociation> GetEducationOrganizationPeerAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? peerEducationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEducationOrganizationPeerAssociation>> GetEducationOrganizationPeerAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? peerEducationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Like the other by-id lookups, it takes a required string id with optional ifNoneMatch
        /// and snapshotIdentifier.
        /// </summary>
        RalvoBexEducationOrganizationPeerAssociation GetEducationOrganizationPeerAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationOrganizationPeerAssociation> GetEducationOrganizationPeerAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexEducationOrganizationPeerAssociationKeyChange> KeyChangesEducationOrganizationPeerAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationPeerAssociationKeyChange>> KeyChangesEducationOrganizationPeerAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The body parameter is named educationOrganizationPeerAssociation. Callers that pass it
        /// by name depend on that spelling, so renaming it breaks them at compile time while
        /// positional callers are unaffected.
        /// </summary>
        void PostEducationOrganizationPeerAssociation(RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation);
        ApiResponse<Object> PostEducationOrganizationPeerAssociationWithHttpInfo(RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation);
        /// <summary>
        /// Replace takes the id, then the body, then an optional ifMatch, the same ordering as the
        /// other two contracts.
        /// </summary>
        void PutEducationOrganizationPeerAssociation(string id, RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation, string ifMatch = null);
        ApiResponse<Object> PutEducationOrganizationPeerAssociationWithHttpInfo(string id, RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation, string ifMatch = null);
        /// <summary>
        /// The asynchronous delete takes the same required id and optional ifMatch as the blocking
        /// form.
        /// </summary>
        System.Threading.Tasks.Task DeleteEducationOrganizationPeerAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEducationOrganizationPeerAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationOrganizationPeerAssociationDelete>> DeletesEducationOrganizationPeerAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationPeerAssociationDelete>>> DeletesEducationOrganizationPeerAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same nine optional arguments, in the same order, as the synchronous list. The
        /// awaited result is a List&lt;RalvoBexEducationOrganizationPeerAssociation&gt;.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexEducationOrganizationPeerAssociation>> GetEducationOrganizationPeerAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? peerEducationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationOrganizationPeerAssociation>>> GetEducationOrganizationPeerAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? peerEducationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEducationOrganizationPeerAssociation> GetEducationOrganizationPeerAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationOrganizationPeerAssociation>> GetEducationOrganizationPeerAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationOrganizationPeerAssociationKeyChange>> KeyChangesEducationOrganizationPeerAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationPeerAssociationKeyChange>>> KeyChangesEducationOrganizationPeerAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEducationOrganizationPeerAssociationAsync(RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEducationOrganizationPeerAssociationAsyncWithHttpInfo(RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation);
        /// <summary>
        /// This is the last of the twenty-eight members in this contract. Like every Put form here,
        /// it takes the id first, the body second and ifMatch last with a null default.
        /// </summary>
        System.Threading.Tasks.Task PutEducationOrganizationPeerAssociationAsync(string id, RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEducationOrganizationPeerAssociationAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation, string ifMatch = null);
    }
}
