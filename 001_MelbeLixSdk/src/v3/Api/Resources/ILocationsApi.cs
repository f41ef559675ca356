using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using Polly;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ILocationsApi : Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteLocationById (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteLocationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>List&lt;RalvoBexLocation&gt;</returns>
        List<RalvoBexLocation> DeletesLocations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexLocation&gt;</returns>
        ApiResponse<List<RalvoBexLocation>> DeletesLocationsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="classroomIdentificationCode"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maximumNumberOfSeats"> (optional)</param>
        /// <param name="optimalNumberOfSeats"> (optional)</param>
        /// <returns>List&lt;RalvoBexLocation&gt;</returns>
        List<RalvoBexLocation> GetLocations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string classroomIdentificationCode = null, int? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="classroomIdentificationCode"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maximumNumberOfSeats"> (optional)</param>
        /// <param name="optimalNumberOfSeats"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexLocation&gt;</returns>
        ApiResponse<List<RalvoBexLocation>> GetLocationsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string classroomIdentificationCode = null, int? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>RalvoBexLocation</returns>
        RalvoBexLocation GetLocationsById (string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexLocation</returns>
        ApiResponse<RalvoBexLocation> GetLocationsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostLocation (RalvoBexLocation location);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostLocationWithHttpInfo (RalvoBexLocation location);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void PutLocation (string id, RalvoBexLocation location, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutLocationWithHttpInfo (string id, RalvoBexLocation location, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteLocationByIdAsync (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLocationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexLocation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexLocation>> DeletesLocationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexLocation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLocation>>> DeletesLocationsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="classroomIdentificationCode"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maximumNumberOfSeats"> (optional)</param>
        /// <param name="optimalNumberOfSeats"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexLocation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexLocation>> GetLocationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string classroomIdentificationCode = null, int? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="classroomIdentificationCode"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="maximumNumberOfSeats"> (optional)</param>
        /// <param name="optimalNumberOfSeats"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexLocation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLocation>>> GetLocationsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string classroomIdentificationCode = null, int? schoolId = null, string id = null, int? maximumNumberOfSeats = null, int? optimalNumberOfSeats = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of RalvoBexLocation</returns>
        System.Threading.Tasks.Task<RalvoBexLocation> GetLocationsByIdAsync (string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexLocation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLocation>> GetLocationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostLocationAsync (RalvoBexLocation location);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLocationAsyncWithHttpInfo (RalvoBexLocation location);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutLocationAsync (string id, RalvoBexLocation location, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLocationAsyncWithHttpInfo (string id, RalvoBexLocation location, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
