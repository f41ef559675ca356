using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IMigrantEducationProgramServiceDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteMigrantEducationProgramServiceDescriptorById (string id, string ifMatch = null);

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteMigrantEducationProgramServiceDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorDelete> DeletesMigrantEducationProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorDelete>> DeletesMigrantEducationProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;RalvoBexMigrantEducationProgramServiceDescriptor&gt;</returns>
        List<RalvoBexMigrantEducationProgramServiceDescriptor> GetMigrantEducationProgramServiceDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexMigrantEducationProgramServiceDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexMigrantEducationProgramServiceDescriptor>> GetMigrantEducationProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>RalvoBexMigrantEducationProgramServiceDescriptor</returns>
        RalvoBexMigrantEducationProgramServiceDescriptor GetMigrantEducationProgramServiceDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexMigrantEducationProgramServiceDescriptor</returns>
        ApiResponse<RalvoBexMigrantEducationProgramServiceDescriptor> GetMigrantEducationProgramServiceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetMigrantEducationProgramServiceDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetMigrantEducationProgramServiceDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorKeyChange> KeyChangesMigrantEducationProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorKeyChange>> KeyChangesMigrantEducationProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="migrantEducationProgramServiceDescriptor"></param>
        void PostMigrantEducationProgramServiceDescriptor (RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor);

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="migrantEducationProgramServiceDescriptor"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostMigrantEducationProgramServiceDescriptorWithHttpInfo (RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="migrantEducationProgramServiceDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        void PutMigrantEducationProgramServiceDescriptor (string id, RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor, string ifMatch = null);

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="migrantEducationProgramServiceDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutMigrantEducationProgramServiceDescriptorWithHttpInfo (string id, RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteMigrantEducationProgramServiceDescriptorByIdAsync (string id, string ifMatch = null);

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteMigrantEducationProgramServiceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorDelete>> DeletesMigrantEducationProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorDelete>>> DeletesMigrantEducationProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexMigrantEducationProgramServiceDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexMigrantEducationProgramServiceDescriptor>> GetMigrantEducationProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="pageToken"> (optional)</param>
        /// <param name="pageSize"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexMigrantEducationProgramServiceDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexMigrantEducationProgramServiceDescriptor>>> GetMigrantEducationProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of RalvoBexMigrantEducationProgramServiceDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexMigrantEducationProgramServiceDescriptor> GetMigrantEducationProgramServiceDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexMigrantEducationProgramServiceDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexMigrantEducationProgramServiceDescriptor>> GetMigrantEducationProgramServiceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetMigrantEducationProgramServiceDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetMigrantEducationProgramServiceDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorKeyChange>> KeyChangesMigrantEducationProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorKeyChange>>> KeyChangesMigrantEducationProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="migrantEducationProgramServiceDescriptor"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostMigrantEducationProgramServiceDescriptorAsync (RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor);

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="migrantEducationProgramServiceDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostMigrantEducationProgramServiceDescriptorAsyncWithHttpInfo (RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor);
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="migrantEducationProgramServiceDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutMigrantEducationProgramServiceDescriptorAsync (string id, RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor, string ifMatch = null);

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="migrantEducationProgramServiceDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutMigrantEducationProgramServiceDescriptorAsyncWithHttpInfo (string id, RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
