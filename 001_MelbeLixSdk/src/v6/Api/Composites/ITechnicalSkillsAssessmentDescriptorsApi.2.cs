using System;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System.Collections.Generic;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ITechnicalSkillsAssessmentDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        void DeleteTechnicalSkillsAssessmentDescriptorById(string id, string ifMatch = null);

        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        /// <returns>ApiResponse with http headers and status code</returns>
        ApiResponse<Object> DeleteTechnicalSkillsAssessmentDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete> DeletesTechnicalSkillsAssessmentDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete>> DeletesTechnicalSkillsAssessmentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="technicalSkillsAssessmentDescriptorId"> (optional)</param>
        /// <returns>List&lt;RalvoBexTechnicalSkillsAssessmentDescriptor&gt;</returns>
        List<RalvoBexTechnicalSkillsAssessmentDescriptor> GetTechnicalSkillsAssessmentDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? technicalSkillsAssessmentDescriptorId = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="technicalSkillsAssessmentDescriptorId"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexTechnicalSkillsAssessmentDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexTechnicalSkillsAssessmentDescriptor>> GetTechnicalSkillsAssessmentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? technicalSkillsAssessmentDescriptorId = null, string snapshotIdentifier = null);
        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer (optional, default to NULL)</param>
        /// <returns>RalvoBexTechnicalSkillsAssessmentDescriptor</returns>
        RalvoBexTechnicalSkillsAssessmentDescriptor GetTechnicalSkillsAssessmentDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer (optional, default to NULL)</param>
        /// <returns>ApiResponse of RalvoBexTechnicalSkillsAssessmentDescriptor</returns>
        ApiResponse<RalvoBexTechnicalSkillsAssessmentDescriptor> GetTechnicalSkillsAssessmentDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange> KeyChangesTechnicalSkillsAssessmentDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange>> KeyChangesTechnicalSkillsAssessmentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="technicalSkillsAssessmentDescriptor">Partial or full representation of a 'TechnicalSkillsAssessmentDescriptor' Resource. For complete TechnicalSkillsAssessmentDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        void PostTechnicalSkillsAssessmentDescriptor(RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor);

        /// <param name="technicalSkillsAssessmentDescriptor">Partial or full representation of a 'TechnicalSkillsAssessmentDescriptor' Resource. For complete TechnicalSkillsAssessmentDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostTechnicalSkillsAssessmentDescriptorWithHttpInfo(RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor);
        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="technicalSkillsAssessmentDescriptor">Partial or full representation of a 'TechnicalSkillsAssessmentDescriptor' Resource. For complete TechnicalSkillsAssessmentDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        void PutTechnicalSkillsAssessmentDescriptor(string id, RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor, string ifMatch = null);

        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="technicalSkillsAssessmentDescriptor">Partial or full representation of a 'TechnicalSkillsAssessmentDescriptor' Resource. For complete TechnicalSkillsAssessmentDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutTechnicalSkillsAssessmentDescriptorWithHttpInfo(string id, RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteTechnicalSkillsAssessmentDescriptorByIdAsync(string id, string ifMatch = null);

        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteTechnicalSkillsAssessmentDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete>> DeletesTechnicalSkillsAssessmentDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete>>> DeletesTechnicalSkillsAssessmentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="technicalSkillsAssessmentDescriptorId"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexTechnicalSkillsAssessmentDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexTechnicalSkillsAssessmentDescriptor>> GetTechnicalSkillsAssessmentDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? technicalSkillsAssessmentDescriptorId = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="technicalSkillsAssessmentDescriptorId"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexTechnicalSkillsAssessmentDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTechnicalSkillsAssessmentDescriptor>>> GetTechnicalSkillsAssessmentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? technicalSkillsAssessmentDescriptorId = null, string snapshotIdentifier = null);
        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer (optional, default to NULL)</param>
        /// <returns>Task of RalvoBexTechnicalSkillsAssessmentDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexTechnicalSkillsAssessmentDescriptor> GetTechnicalSkillsAssessmentDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer (optional, default to NULL)</param>
        /// <returns>Task of ApiResponse (RalvoBexTechnicalSkillsAssessmentDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTechnicalSkillsAssessmentDescriptor>> GetTechnicalSkillsAssessmentDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange>> KeyChangesTechnicalSkillsAssessmentDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange>>> KeyChangesTechnicalSkillsAssessmentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="technicalSkillsAssessmentDescriptor">Partial or full representation of a 'TechnicalSkillsAssessmentDescriptor' Resource. For complete TechnicalSkillsAssessmentDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostTechnicalSkillsAssessmentDescriptorAsync(RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor);

        /// <param name="technicalSkillsAssessmentDescriptor">Partial or full representation of a 'TechnicalSkillsAssessmentDescriptor' Resource. For complete TechnicalSkillsAssessmentDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostTechnicalSkillsAssessmentDescriptorAsyncWithHttpInfo(RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor);
        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="technicalSkillsAssessmentDescriptor">Partial or full representation of a 'TechnicalSkillsAssessmentDescriptor' Resource. For complete TechnicalSkillsAssessmentDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutTechnicalSkillsAssessmentDescriptorAsync(string id, RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor, string ifMatch = null);

        /// <param name="id">A resource identifier that indicates the Resource for which state information is being provided.</param>
        /// <param name="technicalSkillsAssessmentDescriptor">Partial or full representation of a 'TechnicalSkillsAssessmentDescriptor' Resource. For complete TechnicalSkillsAssessmentDescriptorModel schema, follow the link provided in the response of a GET of this Resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional, default to NULL)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutTechnicalSkillsAssessmentDescriptorAsyncWithHttpInfo(string id, RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
