using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IGunFreeSchoolsActReportingStatusDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteGunFreeSchoolsActReportingStatusDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteGunFreeSchoolsActReportingStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>List&lt;RalvoBexGunFreeSchoolsActReportingStatusDescriptor&gt;</returns>
        List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor> DeletesGunFreeSchoolsActReportingStatusDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexGunFreeSchoolsActReportingStatusDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>> DeletesGunFreeSchoolsActReportingStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="gunFreeSchoolsActReportingStatusDescriptorId"> (optional)</param>
        /// <returns>List&lt;RalvoBexGunFreeSchoolsActReportingStatusDescriptor&gt;</returns>
        List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor> GetGunFreeSchoolsActReportingStatusDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gunFreeSchoolsActReportingStatusDescriptorId = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="gunFreeSchoolsActReportingStatusDescriptorId"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexGunFreeSchoolsActReportingStatusDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>> GetGunFreeSchoolsActReportingStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gunFreeSchoolsActReportingStatusDescriptorId = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>RalvoBexGunFreeSchoolsActReportingStatusDescriptor</returns>
        RalvoBexGunFreeSchoolsActReportingStatusDescriptor GetGunFreeSchoolsActReportingStatusDescriptorsById (string id, string ifNoneMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexGunFreeSchoolsActReportingStatusDescriptor</returns>
        ApiResponse<RalvoBexGunFreeSchoolsActReportingStatusDescriptor> GetGunFreeSchoolsActReportingStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="gunFreeSchoolsActReportingStatusDescriptor"></param>
        /// <returns></returns>
        void PostGunFreeSchoolsActReportingStatusDescriptor (RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="gunFreeSchoolsActReportingStatusDescriptor"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostGunFreeSchoolsActReportingStatusDescriptorWithHttpInfo (RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="gunFreeSchoolsActReportingStatusDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutGunFreeSchoolsActReportingStatusDescriptor (string id, RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="gunFreeSchoolsActReportingStatusDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutGunFreeSchoolsActReportingStatusDescriptorWithHttpInfo (string id, RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteGunFreeSchoolsActReportingStatusDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteGunFreeSchoolsActReportingStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexGunFreeSchoolsActReportingStatusDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>> DeletesGunFreeSchoolsActReportingStatusDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexGunFreeSchoolsActReportingStatusDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>>> DeletesGunFreeSchoolsActReportingStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="gunFreeSchoolsActReportingStatusDescriptorId"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexGunFreeSchoolsActReportingStatusDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>> GetGunFreeSchoolsActReportingStatusDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gunFreeSchoolsActReportingStatusDescriptorId = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="gunFreeSchoolsActReportingStatusDescriptorId"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexGunFreeSchoolsActReportingStatusDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>>> GetGunFreeSchoolsActReportingStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gunFreeSchoolsActReportingStatusDescriptorId = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of RalvoBexGunFreeSchoolsActReportingStatusDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexGunFreeSchoolsActReportingStatusDescriptor> GetGunFreeSchoolsActReportingStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexGunFreeSchoolsActReportingStatusDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>> GetGunFreeSchoolsActReportingStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="gunFreeSchoolsActReportingStatusDescriptor"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostGunFreeSchoolsActReportingStatusDescriptorAsync (RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="gunFreeSchoolsActReportingStatusDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostGunFreeSchoolsActReportingStatusDescriptorAsyncWithHttpInfo (RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="gunFreeSchoolsActReportingStatusDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutGunFreeSchoolsActReportingStatusDescriptorAsync (string id, RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="gunFreeSchoolsActReportingStatusDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutGunFreeSchoolsActReportingStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
