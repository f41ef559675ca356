using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using System;
using System.Collections.Generic;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    public interface IRaceDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <param name="ifMatch"> (optional)</param>
        void DeleteRaceDescriptorById(string id, string ifMatch = null);
        
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<System.Object> DeleteRaceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexRaceDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexRaceDescriptorDelete> DeletesRaceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexRaceDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexRaceDescriptorDelete>> DeletesRaceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="raceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;RalvoBexRaceDescriptor&gt;</returns>
        List<RalvoBexRaceDescriptor> GetRaceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? raceDescriptorId = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="raceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexRaceDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexRaceDescriptor>> GetRaceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? raceDescriptorId = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexRaceDescriptor</returns>
        RalvoBexRaceDescriptor GetRaceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexRaceDescriptor</returns>
        ApiResponse<RalvoBexRaceDescriptor> GetRaceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexRaceDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexRaceDescriptorKeyChange> KeyChangesRaceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexRaceDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexRaceDescriptorKeyChange>> KeyChangesRaceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="raceDescriptor">The JSON representation of the &lt;code&gt;RalvoBexRaceDescriptor&lt;/code&gt; resource to create or update.</param>
        void PostRaceDescriptor(RalvoBexRaceDescriptor raceDescriptor);
        
        /// <param name="raceDescriptor">The JSON representation of the &lt;code&gt;RalvoBexRaceDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<System.Object> PostRaceDescriptorWithHttpInfo(RalvoBexRaceDescriptor raceDescriptor);
        /// <param name="raceDescriptor">The JSON representation of the &lt;code&gt;RalvoBexRaceDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <param name="ifMatch"> (optional)</param>
        void PutRaceDescriptor(string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);
        
        /// <param name="raceDescriptor">The JSON representation of the &lt;code&gt;RalvoBexRaceDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<System.Object> PutRaceDescriptorWithHttpInfo(string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteRaceDescriptorByIdAsync(string id, string ifMatch = null);

        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Object>> DeleteRaceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexRaceDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRaceDescriptorDelete>> DeletesRaceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexRaceDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRaceDescriptorDelete>>> DeletesRaceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="raceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexRaceDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexRaceDescriptor>> GetRaceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? raceDescriptorId = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="raceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexRaceDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexRaceDescriptor>>> GetRaceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? raceDescriptorId = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexRaceDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexRaceDescriptor> GetRaceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexRaceDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexRaceDescriptor>> GetRaceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexRaceDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRaceDescriptorKeyChange>> KeyChangesRaceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexRaceDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRaceDescriptorKeyChange>>> KeyChangesRaceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="raceDescriptor">The JSON representation of the &lt;code&gt;RalvoBexRaceDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostRaceDescriptorAsync(RalvoBexRaceDescriptor raceDescriptor);

        /// <param name="raceDescriptor">The JSON representation of the &lt;code&gt;RalvoBexRaceDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Object>> PostRaceDescriptorAsyncWithHttpInfo(RalvoBexRaceDescriptor raceDescriptor);
        /// <param name="raceDescriptor">The JSON representation of the &lt;code&gt;RalvoBexRaceDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutRaceDescriptorAsync(string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);

        /// <param name="raceDescriptor">The JSON representation of the &lt;code&gt;RalvoBexRaceDescriptor&lt;/code&gt; resource to create or update.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Object>> PutRaceDescriptorAsyncWithHttpInfo(string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
