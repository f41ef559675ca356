using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IDisciplineActionLengthDifferenceReasonDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">(optional)</param>
        void DeleteDisciplineActionLengthDifferenceReasonDescriptorById(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">(optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteDisciplineActionLengthDifferenceReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List t:TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete</returns>
        List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete> DeletesDisciplineActionLengthDifferenceReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete>> DeletesDisciplineActionLengthDifferenceReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List t:RalvoBexDisciplineActionLengthDifferenceReasonDescriptor</returns>
        List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> GetDisciplineActionLengthDifferenceReasonDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor></returns>
        ApiResponse<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> GetDisciplineActionLengthDifferenceReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">(optional)</param>
        /// <returns>RalvoBexDisciplineActionLengthDifferenceReasonDescriptor</returns>
        RalvoBexDisciplineActionLengthDifferenceReasonDescriptor GetDisciplineActionLengthDifferenceReasonDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">(optional)</param>
        /// <returns>ApiResponse of RalvoBexDisciplineActionLengthDifferenceReasonDescriptor</returns>
        ApiResponse<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> GetDisciplineActionLengthDifferenceReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetDisciplineActionLengthDifferenceReasonDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetDisciplineActionLengthDifferenceReasonDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List t:TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange</returns>
        List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange> KeyChangesDisciplineActionLengthDifferenceReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange></returns>
        ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange>> KeyChangesDisciplineActionLengthDifferenceReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptor">The JSON representation of the \&quot;disciplineActionLengthDifferenceReasonDescriptor\&quot; resource to be created.</param>
        void PostDisciplineActionLengthDifferenceReasonDescriptor(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptor">The JSON representation of the \&quot;disciplineActionLengthDifferenceReasonDescriptor\&quot; resource to be created.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostDisciplineActionLengthDifferenceReasonDescriptorWithHttpInfo(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptor">The JSON representation of the updated \&quot;disciplineActionLengthDifferenceReasonDescriptor\&quot; resource to be created.</param>
        /// <param name="ifMatch">(optional)</param>
        void PutDisciplineActionLengthDifferenceReasonDescriptor(string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptor">The JSON representation of the updated \&quot;disciplineActionLengthDifferenceReasonDescriptor\&quot; resource to be created.</param>
        /// <param name="ifMatch">(optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutDisciplineActionLengthDifferenceReasonDescriptorWithHttpInfo(string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">(optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteDisciplineActionLengthDifferenceReasonDescriptorByIdAsync(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">(optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineActionLengthDifferenceReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete>> DeletesDisciplineActionLengthDifferenceReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete>>> DeletesDisciplineActionLengthDifferenceReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;RalvoBexDisciplineActionLengthDifferenceReasonDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> GetDisciplineActionLengthDifferenceReasonDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>>> GetDisciplineActionLengthDifferenceReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">(optional)</param>
        /// <returns>Task of RalvoBexDisciplineActionLengthDifferenceReasonDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> GetDisciplineActionLengthDifferenceReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">(optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexDisciplineActionLengthDifferenceReasonDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> GetDisciplineActionLengthDifferenceReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetDisciplineActionLengthDifferenceReasonDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetDisciplineActionLengthDifferenceReasonDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange>> KeyChangesDisciplineActionLengthDifferenceReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange>)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange>>> KeyChangesDisciplineActionLengthDifferenceReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptor">The JSON representation of the \&quot;disciplineActionLengthDifferenceReasonDescriptor\&quot; resource to be created.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostDisciplineActionLengthDifferenceReasonDescriptorAsync(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptor">The JSON representation of the \&quot;disciplineActionLengthDifferenceReasonDescriptor\&quot; resource to be created.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineActionLengthDifferenceReasonDescriptorAsyncWithHttpInfo(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptor">The JSON representation of the updated \&quot;disciplineActionLengthDifferenceReasonDescriptor\&quot; resource to be created.</param>
        /// <param name="ifMatch">(optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutDisciplineActionLengthDifferenceReasonDescriptorAsync(string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptor">The JSON representation of the updated \&quot;disciplineActionLengthDifferenceReasonDescriptor\&quot; resource to be created.</param>
        /// <param name="ifMatch">(optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineActionLengthDifferenceReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
