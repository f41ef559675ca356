/*
 * Declares the operations for EdfixcrdcCommunityProviderLocation records, a model type with a
 * different prefix from the RalvoBex types in the sibling interfaces, using the same delete,
 * deleted-list, list, read-by-id, create and replace set. Each operation has synchronous and
 * asynchronous forms, and each of those has a plain form and a WithHttpInfo form returning
 * ApiResponse of the same payload, or of Object for operations that return nothing. Its filtered
 * list is the widest here, with twenty-four optional arguments covering address, capacity, age
 * limits and opening times. Every argument is nullable with a null default, so unset filters stay
 * distinct from zero, false or an empty string. The interface keeps no state.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Inherits IApiAccessor like the other resource interfaces, so the same base handling applies
    /// to location clients.
    /// </summary>
    public interface ICommunityProviderLocationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes a required string id and an optional ifMatch; the WithHttpInfo twin returns
        /// ApiResponse&lt;Object&gt; because there is no payload.
        /// </summary>
        void DeleteCommunityProviderLocationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteCommunityProviderLocationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes paging and change-version bounds only; none of the address or age filters from the
        /// list call below apply here.
        /// </summary>
        List<EdfixcrdcCommunityProviderLocation> DeletesCommunityProviderLocations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<EdfixcrdcCommunityProviderLocation>> DeletesCommunityProviderLocationsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// With twenty-four optional arguments, named arguments are the practical way to set one,
        /// for example city: "X" or capacity: 20, without supplying the preceding ones by position.
        /// timeOpen and timeClose are strings, not DateTime?, and countyFIPSCode and postalCode are
        /// strings too, so their values pass through in whatever text form the caller gives.
        /// communityProviderLocationId is an int? filter and id is a separate string filter, so the
        /// two should not be confused.
        /// </summary>
        List<EdfixcrdcCommunityProviderLocation> GetCommunityProviderLocations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? communityProviderLocationId = null, int? communityProviderId = null, string addressTypeDescriptor = null, string stateAbbreviationDescriptor = null, string ageRangeDescription = null, string apartmentRoomSuiteNumber = null, string buildingSiteNumber = null, int? capacity = null, string city = null, string countyFIPSCode = null, string id = null, string nameOfCounty = null, int? oldestAgeAccepted = null, string postalCode = null, bool? specialNeedsProvidedIndicator = null, string streetNumberName = null, string timeClose = null, string timeOpen = null, int? youngestAgeAccepted = null);
        /// <summary>
        /// Takes exactly the same parameters in the same order as the plain list call above and
        /// returns ApiResponse wrapping the same List type.
        /// </summary>
        ApiResponse<List<EdfixcrdcCommunityProviderLocation>> GetCommunityProviderLocationsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? communityProviderLocationId = null, int? communityProviderId = null, string addressTypeDescriptor = null, string stateAbbreviationDescriptor = null, string ageRangeDescription = null, string apartmentRoomSuiteNumber = null, string buildingSiteNumber = null, int? capacity = null, string city = null, string countyFIPSCode = null, string id = null, string nameOfCounty = null, int? oldestAgeAccepted = null, string postalCode = null, bool? specialNeedsProvidedIndicator = null, string streetNumberName = null, string timeClose = null, string timeOpen = null, int? youngestAgeAccepted = null);
        /// <summary>
        /// Single-record read keyed by the string id, not by the int? communityProviderLocationId
        /// used in filtering; ifNoneMatch is optional.
        /// </summary>
        EdfixcrdcCommunityProviderLocation GetCommunityProviderLocationsById (string id, string ifNoneMatch = null);
        ApiResponse<EdfixcrdcCommunityProviderLocation> GetCommunityProviderLocationsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes only the body, while the Put form below needs the string id as well and
        /// accepts an optional ifMatch.
        /// </summary>
        void PostCommunityProviderLocation (EdfixcrdcCommunityProviderLocation communityProviderLocation);
        ApiResponse<Object> PostCommunityProviderLocationWithHttpInfo (EdfixcrdcCommunityProviderLocation communityProviderLocation);
        void PutCommunityProviderLocation (string id, EdfixcrdcCommunityProviderLocation communityProviderLocation, string ifMatch = null);
        ApiResponse<Object> PutCommunityProviderLocationWithHttpInfo (string id, EdfixcrdcCommunityProviderLocation communityProviderLocation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Async forms copy each synchronous parameter list exactly, including all twenty-four list
        /// filters, and replace void with Task and T with Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteCommunityProviderLocationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCommunityProviderLocationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<EdfixcrdcCommunityProviderLocation>> DeletesCommunityProviderLocationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<EdfixcrdcCommunityProviderLocation>>> DeletesCommunityProviderLocationsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<EdfixcrdcCommunityProviderLocation>> GetCommunityProviderLocationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? communityProviderLocationId = null, int? communityProviderId = null, string addressTypeDescriptor = null, string stateAbbreviationDescriptor = null, string ageRangeDescription = null, string apartmentRoomSuiteNumber = null, string buildingSiteNumber = null, int? capacity = null, string city = null, string countyFIPSCode = null, string id = null, string nameOfCounty = null, int? oldestAgeAccepted = null, string postalCode = null, bool? specialNeedsProvidedIndicator = null, string streetNumberName = null, string timeClose = null, string timeOpen = null, int? youngestAgeAccepted = null);
        System.Threading.Tasks.Task<ApiResponse<List<EdfixcrdcCommunityProviderLocation>>> GetCommunityProviderLocationsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? communityProviderLocationId = null, int? communityProviderId = null, string addressTypeDescriptor = null, string stateAbbreviationDescriptor = null, string ageRangeDescription = null, string apartmentRoomSuiteNumber = null, string buildingSiteNumber = null, int? capacity = null, string city = null, string countyFIPSCode = null, string id = null, string nameOfCounty = null, int? oldestAgeAccepted = null, string postalCode = null, bool? specialNeedsProvidedIndicator = null, string streetNumberName = null, string timeClose = null, string timeOpen = null, int? youngestAgeAccepted = null);
        System.Threading.Tasks.Task<EdfixcrdcCommunityProviderLocation> GetCommunityProviderLocationsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<EdfixcrdcCommunityProviderLocation>> GetCommunityProviderLocationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostCommunityProviderLocationAsync (EdfixcrdcCommunityProviderLocation communityProviderLocation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCommunityProviderLocationAsyncWithHttpInfo (EdfixcrdcCommunityProviderLocation communityProviderLocation);
        System.Threading.Tasks.Task PutCommunityProviderLocationAsync (string id, EdfixcrdcCommunityProviderLocation communityProviderLocation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCommunityProviderLocationAsyncWithHttpInfo (string id, EdfixcrdcCommunityProviderLocation communityProviderLocation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
