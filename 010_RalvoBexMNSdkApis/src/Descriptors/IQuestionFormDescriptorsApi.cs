using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using System;
using System.Collections.Generic;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    public interface IQuestionFormDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <param name="ifMatch"> (optional)</param>
        void DeleteQuestionFormDescriptorById(string id, string ifMatch = null);
        
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<System.Object> DeleteQuestionFormDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexQuestionFormDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexQuestionFormDescriptorDelete> DeletesQuestionFormDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexQuestionFormDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexQuestionFormDescriptorDelete>> DeletesQuestionFormDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="questionFormDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;RalvoBexQuestionFormDescriptor&gt;</returns>
        List<RalvoBexQuestionFormDescriptor> GetQuestionFormDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? questionFormDescriptorId = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="questionFormDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexQuestionFormDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexQuestionFormDescriptor>> GetQuestionFormDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? questionFormDescriptorId = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexQuestionFormDescriptor</returns>
        RalvoBexQuestionFormDescriptor GetQuestionFormDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexQuestionFormDescriptor</returns>
        ApiResponse<RalvoBexQuestionFormDescriptor> GetQuestionFormDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexQuestionFormDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexQuestionFormDescriptorKeyChange> KeyChangesQuestionFormDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexQuestionFormDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexQuestionFormDescriptorKeyChange>> KeyChangesQuestionFormDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="questionFormDescriptor">The JSON representation of the &lt;code&gt;RalvoBexQuestionFormDescriptor&lt;/code&gt; resource to create or update.</param>
        void PostQuestionFormDescriptor(RalvoBexQuestionFormDescriptor questionFormDescriptor);
        
        /// <param name="questionFormDescriptor">The JSON representation of the &lt;code&gt;RalvoBexQuestionFormDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<System.Object> PostQuestionFormDescriptorWithHttpInfo(RalvoBexQuestionFormDescriptor questionFormDescriptor);
        /// <param name="questionFormDescriptor">The JSON representation of the &lt;code&gt;RalvoBexQuestionFormDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <param name="ifMatch"> (optional)</param>
        void PutQuestionFormDescriptor(string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);
        
        /// <param name="questionFormDescriptor">The JSON representation of the &lt;code&gt;RalvoBexQuestionFormDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<System.Object> PutQuestionFormDescriptorWithHttpInfo(string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteQuestionFormDescriptorByIdAsync(string id, string ifMatch = null);

        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Object>> DeleteQuestionFormDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexQuestionFormDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexQuestionFormDescriptorDelete>> DeletesQuestionFormDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexQuestionFormDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexQuestionFormDescriptorDelete>>> DeletesQuestionFormDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="questionFormDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexQuestionFormDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexQuestionFormDescriptor>> GetQuestionFormDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? questionFormDescriptorId = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="questionFormDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexQuestionFormDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexQuestionFormDescriptor>>> GetQuestionFormDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? questionFormDescriptorId = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexQuestionFormDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexQuestionFormDescriptor> GetQuestionFormDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexQuestionFormDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexQuestionFormDescriptor>> GetQuestionFormDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexQuestionFormDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexQuestionFormDescriptorKeyChange>> KeyChangesQuestionFormDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexQuestionFormDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexQuestionFormDescriptorKeyChange>>> KeyChangesQuestionFormDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="questionFormDescriptor">The JSON representation of the &lt;code&gt;RalvoBexQuestionFormDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostQuestionFormDescriptorAsync(RalvoBexQuestionFormDescriptor questionFormDescriptor);

        /// <param name="questionFormDescriptor">The JSON representation of the &lt;code&gt;RalvoBexQuestionFormDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Object>> PostQuestionFormDescriptorAsyncWithHttpInfo(RalvoBexQuestionFormDescriptor questionFormDescriptor);
        /// <param name="questionFormDescriptor">The JSON representation of the &lt;code&gt;RalvoBexQuestionFormDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutQuestionFormDescriptorAsync(string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);

        /// <param name="questionFormDescriptor">The JSON representation of the &lt;code&gt;RalvoBexQuestionFormDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Object>> PutQuestionFormDescriptorAsyncWithHttpInfo(string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
