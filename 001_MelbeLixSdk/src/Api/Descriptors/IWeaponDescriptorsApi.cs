using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IWeaponDescriptorsApi : IApiAccessor
    {
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteWeaponDescriptorById (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteWeaponDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        List<TrackedChangesRalvoBexWeaponDescriptorDelete> DeletesWeaponDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexWeaponDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorDelete>> DeletesWeaponDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="pageToken"> (optional) </param>
        /// <param name="pageSize"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="codeValue"> (optional) </param>
        /// <param name="description"> (optional) </param>
        /// <param name="effectiveBeginDate"> (optional) </param>
        /// <param name="effectiveEndDate"> (optional) </param>
        /// <param name="id"> (optional) </param>
        /// <param name="_namespace"> (optional) </param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        List<RalvoBexWeaponDescriptor> GetWeaponDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="pageToken"> (optional) </param>
        /// <param name="pageSize"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="codeValue"> (optional) </param>
        /// <param name="description"> (optional) </param>
        /// <param name="effectiveBeginDate"> (optional) </param>
        /// <param name="effectiveEndDate"> (optional) </param>
        /// <param name="id"> (optional) </param>
        /// <param name="_namespace"> (optional) </param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexWeaponDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexWeaponDescriptor>> GetWeaponDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        RalvoBexWeaponDescriptor GetWeaponDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexWeaponDescriptor</returns>
        ApiResponse<RalvoBexWeaponDescriptor> GetWeaponDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="codeValue"> (optional) </param>
        /// <param name="description"> (optional) </param>
        /// <param name="effectiveBeginDate"> (optional) </param>
        /// <param name="effectiveEndDate"> (optional) </param>
        /// <param name="id"> (optional) </param>
        /// <param name="_namespace"> (optional) </param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        InlineResponse200 GetWeaponDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="codeValue"> (optional) </param>
        /// <param name="description"> (optional) </param>
        /// <param name="effectiveBeginDate"> (optional) </param>
        /// <param name="effectiveEndDate"> (optional) </param>
        /// <param name="id"> (optional) </param>
        /// <param name="_namespace"> (optional) </param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetWeaponDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        List<TrackedChangesRalvoBexWeaponDescriptorKeyChange> KeyChangesWeaponDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexWeaponDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorKeyChange>> KeyChangesWeaponDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="weaponDescriptor"></param>
        void PostWeaponDescriptor (RalvoBexWeaponDescriptor weaponDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="weaponDescriptor"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostWeaponDescriptorWithHttpInfo (RalvoBexWeaponDescriptor weaponDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="weaponDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        void PutWeaponDescriptor (string id, RalvoBexWeaponDescriptor weaponDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="weaponDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutWeaponDescriptorWithHttpInfo (string id, RalvoBexWeaponDescriptor weaponDescriptor, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteWeaponDescriptorByIdAsync (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteWeaponDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexWeaponDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexWeaponDescriptorDelete>> DeletesWeaponDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexWeaponDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorDelete>>> DeletesWeaponDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="pageToken"> (optional) </param>
        /// <param name="pageSize"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="codeValue"> (optional) </param>
        /// <param name="description"> (optional) </param>
        /// <param name="effectiveBeginDate"> (optional) </param>
        /// <param name="effectiveEndDate"> (optional) </param>
        /// <param name="id"> (optional) </param>
        /// <param name="_namespace"> (optional) </param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexWeaponDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexWeaponDescriptor>> GetWeaponDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="pageToken"> (optional) </param>
        /// <param name="pageSize"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="codeValue"> (optional) </param>
        /// <param name="description"> (optional) </param>
        /// <param name="effectiveBeginDate"> (optional) </param>
        /// <param name="effectiveEndDate"> (optional) </param>
        /// <param name="id"> (optional) </param>
        /// <param name="_namespace"> (optional) </param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexWeaponDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexWeaponDescriptor>>> GetWeaponDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of RalvoBexWeaponDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexWeaponDescriptor> GetWeaponDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexWeaponDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexWeaponDescriptor>> GetWeaponDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="codeValue"> (optional) </param>
        /// <param name="description"> (optional) </param>
        /// <param name="effectiveBeginDate"> (optional) </param>
        /// <param name="effectiveEndDate"> (optional) </param>
        /// <param name="id"> (optional) </param>
        /// <param name="_namespace"> (optional) </param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetWeaponDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="codeValue"> (optional) </param>
        /// <param name="description"> (optional) </param>
        /// <param name="effectiveBeginDate"> (optional) </param>
        /// <param name="effectiveEndDate"> (optional) </param>
        /// <param name="id"> (optional) </param>
        /// <param name="_namespace"> (optional) </param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetWeaponDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexWeaponDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexWeaponDescriptorKeyChange>> KeyChangesWeaponDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexWeaponDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorKeyChange>>> KeyChangesWeaponDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="weaponDescriptor"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostWeaponDescriptorAsync (RalvoBexWeaponDescriptor weaponDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="weaponDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostWeaponDescriptorAsyncWithHttpInfo (RalvoBexWeaponDescriptor weaponDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="weaponDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutWeaponDescriptorAsync (string id, RalvoBexWeaponDescriptor weaponDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="weaponDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutWeaponDescriptorAsyncWithHttpInfo (string id, RalvoBexWeaponDescriptor weaponDescriptor, string ifMatch = null);
        
    }
}
