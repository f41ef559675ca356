/*
 * Sets out the class group contract in the same six-operation shape: single delete, deleted-record
 * listing, filtered query, single fetch, create and replace. Every operation has a synchronous
 * method, a synchronous WithHttpInfo method wrapping its result in ApiResponse, and Task-returning
 * versions of both. The query carries the widest filter list of these interfaces and mixes
 * strings, booleans, ints and a double, all nullable and defaulting to null. Callers can therefore
 * pass any subset by name.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Any class implementing this must also satisfy IApiAccessor. Every change to a signature here
    /// forces the same change in each implementation.
    /// </summary>
    public interface IClassGroupsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Only the id is required; the optional ifMatch string follows it and defaults to null.
        /// </summary>
        void DeleteClassGroupById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteClassGroupByIdWithHttpInfo (string id, string ifMatch = null);


        /// <summary>
        /// The list holds EdfixcrdcClassGroup items, the same model type the query returns. Paging
        /// and change-version arguments come in the order offset, limit, minChangeVersion,
        /// maxChangeVersion.
        /// </summary>
        List<MelbeLix.Sdk.v3.Models.Resources.EdfixcrdcClassGroup> DeletesClassGroups (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<MelbeLix.Sdk.v3.Models.Resources.EdfixcrdcClassGroup>> DeletesClassGroupsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);


        /// <summary>
        /// Fourteen optional parameters, several of them adjacent and sharing a type.
        /// communityProviderId and communityProviderLocationId are both int?, and so are capacity
        /// and daysAvailablePerWeek. A positional call with 20 and 5 in the wrong pair of slots
        /// compiles without complaint. Prefer named arguments, such as capacity: 20,
        /// daysAvailablePerWeek: 5. hoursAvailablePerDay is the only double? and takes fractional
        /// values such as 6.5.
        /// </summary>
        List<MelbeLix.Sdk.v3.Models.Resources.EdfixcrdcClassGroup> GetClassGroups (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string classGroupName = null, bool? specialNeedsProvidedIndicator = null, int? communityProviderId = null, int? communityProviderLocationId = null, string serviceDescriptor = null, int? capacity = null, int? daysAvailablePerWeek = null, double? hoursAvailablePerDay = null, string id = null);

        ApiResponse<List<MelbeLix.Sdk.v3.Models.Resources.EdfixcrdcClassGroup>> GetClassGroupsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string classGroupName = null, bool? specialNeedsProvidedIndicator = null, int? communityProviderId = null, int? communityProviderLocationId = null, string serviceDescriptor = null, int? capacity = null, int? daysAvailablePerWeek = null, double? hoursAvailablePerDay = null, string id = null);


        /// <summary>
        /// Returns one EdfixcrdcClassGroup; ifNoneMatch is optional and defaults to null.
        /// </summary>
        MelbeLix.Sdk.v3.Models.Resources.EdfixcrdcClassGroup GetClassGroupsById (string id, string ifNoneMatch = null);

        ApiResponse<MelbeLix.Sdk.v3.Models.Resources.EdfixcrdcClassGroup> GetClassGroupsByIdWithHttpInfo (string id, string ifNoneMatch = null);


        /// <summary>
        /// Takes the model alone and returns nothing. Its WithHttpInfo twin returns
        /// ApiResponse&lt;Object&gt; so the caller still gets a wrapper.
        /// </summary>
        void PostClassGroup (MelbeLix.Sdk.v3.Models.Resources.EdfixcrdcClassGroup classGroup);

        ApiResponse<Object> PostClassGroupWithHttpInfo (MelbeLix.Sdk.v3.Models.Resources.EdfixcrdcClassGroup classGroup);


        /// <summary>
        /// The id is passed separately from the classGroup body, and the optional ifMatch string
        /// comes last.
        /// </summary>
        void PutClassGroup (string id, MelbeLix.Sdk.v3.Models.Resources.EdfixcrdcClassGroup classGroup, string ifMatch = null);

        ApiResponse<Object> PutClassGroupWithHttpInfo (string id, MelbeLix.Sdk.v3.Models.Resources.EdfixcrdcClassGroup classGroup, string ifMatch = null);


        #endregion Synchronous Operations

        #region Asynchronous Operations

        System.Threading.Tasks.Task DeleteClassGroupByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteClassGroupByIdAsyncWithHttpInfo (string id, string ifMatch = null);


        /// <summary>
        /// Keeps the four optional paging and change-version parameters of the synchronous listing,
        /// in the same order.
        /// </summary>
        System.Threading.Tasks.Task<List<MelbeLix.Sdk.v3.Models.Resources.EdfixcrdcClassGroup>> DeletesClassGroupsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<ApiResponse<List<MelbeLix.Sdk.v3.Models.Resources.EdfixcrdcClassGroup>>> DeletesClassGroupsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);


        /// <summary>
        /// Must repeat all fourteen parameters of GetClassGroups in the same order and with the
        /// same null defaults, or the two regions drift apart.
        /// </summary>
        System.Threading.Tasks.Task<List<MelbeLix.Sdk.v3.Models.Resources.EdfixcrdcClassGroup>> GetClassGroupsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string classGroupName = null, bool? specialNeedsProvidedIndicator = null, int? communityProviderId = null, int? communityProviderLocationId = null, string serviceDescriptor = null, int? capacity = null, int? daysAvailablePerWeek = null, double? hoursAvailablePerDay = null, string id = null);

        System.Threading.Tasks.Task<ApiResponse<List<MelbeLix.Sdk.v3.Models.Resources.EdfixcrdcClassGroup>>> GetClassGroupsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string classGroupName = null, bool? specialNeedsProvidedIndicator = null, int? communityProviderId = null, int? communityProviderLocationId = null, string serviceDescriptor = null, int? capacity = null, int? daysAvailablePerWeek = null, double? hoursAvailablePerDay = null, string id = null);


        System.Threading.Tasks.Task<MelbeLix.Sdk.v3.Models.Resources.EdfixcrdcClassGroup> GetClassGroupsByIdAsync (string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<ApiResponse<MelbeLix.Sdk.v3.Models.Resources.EdfixcrdcClassGroup>> GetClassGroupsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);


        System.Threading.Tasks.Task PostClassGroupAsync (MelbeLix.Sdk.v3.Models.Resources.EdfixcrdcClassGroup classGroup);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostClassGroupAsyncWithHttpInfo (MelbeLix.Sdk.v3.Models.Resources.EdfixcrdcClassGroup classGroup);


        System.Threading.Tasks.Task PutClassGroupAsync (string id, MelbeLix.Sdk.v3.Models.Resources.EdfixcrdcClassGroup classGroup, string ifMatch = null);

        /// <summary>
        /// Closes the async region with the replace operation's wrapper form, returning
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutClassGroupAsyncWithHttpInfo (string id, MelbeLix.Sdk.v3.Models.Resources.EdfixcrdcClassGroup classGroup, string ifMatch = null);


        #endregion Asynchronous Operations
    }
}
