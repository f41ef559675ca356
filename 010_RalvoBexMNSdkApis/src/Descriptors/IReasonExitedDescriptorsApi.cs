using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using System;
using System.Collections.Generic;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    public interface IReasonExitedDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <param name="ifMatch"> (optional)</param>
        void DeleteReasonExitedDescriptorById(string id, string ifMatch = null);
        
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<System.Object> DeleteReasonExitedDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexReasonExitedDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexReasonExitedDescriptorDelete> DeletesReasonExitedDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexReasonExitedDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexReasonExitedDescriptorDelete>> DeletesReasonExitedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="reasonExitedDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;RalvoBexReasonExitedDescriptor&gt;</returns>
        List<RalvoBexReasonExitedDescriptor> GetReasonExitedDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reasonExitedDescriptorId = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="reasonExitedDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexReasonExitedDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexReasonExitedDescriptor>> GetReasonExitedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reasonExitedDescriptorId = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexReasonExitedDescriptor</returns>
        RalvoBexReasonExitedDescriptor GetReasonExitedDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexReasonExitedDescriptor</returns>
        ApiResponse<RalvoBexReasonExitedDescriptor> GetReasonExitedDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexReasonExitedDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexReasonExitedDescriptorKeyChange> KeyChangesReasonExitedDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexReasonExitedDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexReasonExitedDescriptorKeyChange>> KeyChangesReasonExitedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="reasonExitedDescriptor">The JSON representation of the &lt;code&gt;RalvoBexReasonExitedDescriptor&lt;/code&gt; resource to create or update.</param>
        void PostReasonExitedDescriptor(RalvoBexReasonExitedDescriptor reasonExitedDescriptor);
        
        /// <param name="reasonExitedDescriptor">The JSON representation of the &lt;code&gt;RalvoBexReasonExitedDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<System.Object> PostReasonExitedDescriptorWithHttpInfo(RalvoBexReasonExitedDescriptor reasonExitedDescriptor);
        /// <param name="reasonExitedDescriptor">The JSON representation of the &lt;code&gt;RalvoBexReasonExitedDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <param name="ifMatch"> (optional)</param>
        void PutReasonExitedDescriptor(string id, RalvoBexReasonExitedDescriptor reasonExitedDescriptor, string ifMatch = null);
        
        /// <param name="reasonExitedDescriptor">The JSON representation of the &lt;code&gt;RalvoBexReasonExitedDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<System.Object> PutReasonExitedDescriptorWithHttpInfo(string id, RalvoBexReasonExitedDescriptor reasonExitedDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteReasonExitedDescriptorByIdAsync(string id, string ifMatch = null);

        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Object>> DeleteReasonExitedDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexReasonExitedDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexReasonExitedDescriptorDelete>> DeletesReasonExitedDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexReasonExitedDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexReasonExitedDescriptorDelete>>> DeletesReasonExitedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="reasonExitedDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexReasonExitedDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexReasonExitedDescriptor>> GetReasonExitedDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reasonExitedDescriptorId = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="reasonExitedDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexReasonExitedDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexReasonExitedDescriptor>>> GetReasonExitedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reasonExitedDescriptorId = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexReasonExitedDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexReasonExitedDescriptor> GetReasonExitedDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexReasonExitedDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexReasonExitedDescriptor>> GetReasonExitedDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexReasonExitedDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexReasonExitedDescriptorKeyChange>> KeyChangesReasonExitedDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexReasonExitedDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexReasonExitedDescriptorKeyChange>>> KeyChangesReasonExitedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="reasonExitedDescriptor">The JSON representation of the &lt;code&gt;RalvoBexReasonExitedDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostReasonExitedDescriptorAsync(RalvoBexReasonExitedDescriptor reasonExitedDescriptor);

        /// <param name="reasonExitedDescriptor">The JSON representation of the &lt;code&gt;RalvoBexReasonExitedDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Object>> PostReasonExitedDescriptorAsyncWithHttpInfo(RalvoBexReasonExitedDescriptor reasonExitedDescriptor);
        /// <param name="reasonExitedDescriptor">The JSON representation of the &lt;code&gt;RalvoBexReasonExitedDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutReasonExitedDescriptorAsync(string id, RalvoBexReasonExitedDescriptor reasonExitedDescriptor, string ifMatch = null);

        /// <param name="reasonExitedDescriptor">The JSON representation of the &lt;code&gt;RalvoBexReasonExitedDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Object>> PutReasonExitedDescriptorAsyncWithHttpInfo(string id, RalvoBexReasonExitedDescriptor reasonExitedDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
