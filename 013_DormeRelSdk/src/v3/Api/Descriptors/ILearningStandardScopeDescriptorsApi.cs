using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ILearningStandardScopeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>

        void DeleteLearningStandardScopeDescriptorById(string id, string ifMatch = default(string));

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        ApiResponse<Object> DeleteLearningStandardScopeDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>

        List<DeletedResource> DeletesLearningStandardScopeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        ApiResponse<List<DeletedResource>> DeletesLearningStandardScopeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).  Multiple resources or a single page of resources may be returned depending on the query string parameters.  An ETag for the result set is returned with a Header value with Key &#x3D;&#x3D; \&quot;ETag\&quot;&#x60;&#x60; This can be used in subsequent requests with the If-None-Match header to retrieve a cached version of the data if it has not changed (returning http error 304 instead). For a resource: /teachers?teacherID&#x3D;purple&amp;firstName&#x3D;lavendar
        /// </summary>

        List<RalvoBexLearningStandardScopeDescriptor> GetLearningStandardScopeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? learningStandardScopeDescriptorId = default(int?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).  Multiple resources or a single page of resources may be returned depending on the query string parameters.  An ETag for the result set is returned with a Header value with Key &#x3D;&#x3D; \&quot;ETag\&quot;&#x60;&#x60; This can be used in subsequent requests with the If-None-Match header to retrieve a cached version of the data if it has not changed (returning http error 304 instead). For a resource: /teachers?teacherID&#x3D;purple&amp;firstName&#x3D;lavendar
        /// </summary>
        ApiResponse<List<RalvoBexLearningStandardScopeDescriptor>> GetLearningStandardScopeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? learningStandardScopeDescriptorId = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s resource identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>

        RalvoBexLearningStandardScopeDescriptor GetLearningStandardScopeDescriptorsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s resource identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        ApiResponse<RalvoBexLearningStandardScopeDescriptor> GetLearningStandardScopeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The black-box nature of the API means that the API consumer should perform a POST to create a resource or a PUT to explicitly update a resource without knowing whether an identical resource already exists.
        /// </summary>

        void PostLearningStandardScopeDescriptor(RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The black-box nature of the API means that the API consumer should perform a POST to create a resource or a PUT to explicitly update a resource without knowing whether an identical resource already exists.
        /// </summary>
        ApiResponse<Object> PostLearningStandardScopeDescriptorWithHttpInfo(RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>

        void PutLearningStandardScopeDescriptor(string id, RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor, string ifMatch = default(string));

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        ApiResponse<Object> PutLearningStandardScopeDescriptorWithHttpInfo(string id, RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor, string ifMatch = default(string));
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>

        System.Threading.Tasks.Task DeleteLearningStandardScopeDescriptorByIdAsync(string id, string ifMatch = default(string));

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLearningStandardScopeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>

        System.Threading.Tasks.Task<List<DeletedResource>> DeletesLearningStandardScopeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesLearningStandardScopeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).  Multiple resources or a single page of resources may be returned depending on the query string parameters.  An ETag for the result set is returned with a Header value with Key &#x3D;&#x3D; \&quot;ETag\&quot;&#x60;&#x60; This can be used in subsequent requests with the If-None-Match header to retrieve a cached version of the data if it has not changed (returning http error 304 instead). For a resource: /teachers?teacherID&#x3D;purple&amp;firstName&#x3D;lavendar
        /// </summary>

        System.Threading.Tasks.Task<List<RalvoBexLearningStandardScopeDescriptor>> GetLearningStandardScopeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? learningStandardScopeDescriptorId = default(int?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).  Multiple resources or a single page of resources may be returned depending on the query string parameters.  An ETag for the result set is returned with a Header value with Key &#x3D;&#x3D; \&quot;ETag\&quot;&#x60;&#x60; This can be used in subsequent requests with the If-None-Match header to retrieve a cached version of the data if it has not changed (returning http error 304 instead). For a resource: /teachers?teacherID&#x3D;purple&amp;firstName&#x3D;lavendar
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLearningStandardScopeDescriptor>>> GetLearningStandardScopeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? learningStandardScopeDescriptorId = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s resource identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>

        System.Threading.Tasks.Task<RalvoBexLearningStandardScopeDescriptor> GetLearningStandardScopeDescriptorsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s resource identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLearningStandardScopeDescriptor>> GetLearningStandardScopeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The black-box nature of the API means that the API consumer should perform a POST to create a resource or a PUT to explicitly update a resource without knowing whether an identical resource already exists.
        /// </summary>

        System.Threading.Tasks.Task PostLearningStandardScopeDescriptorAsync(RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The black-box nature of the API means that the API consumer should perform a POST to create a resource or a PUT to explicitly update a resource without knowing whether an identical resource already exists.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLearningStandardScopeDescriptorAsyncWithHttpInfo(RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>

        System.Threading.Tasks.Task PutLearningStandardScopeDescriptorAsync(string id, RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor, string ifMatch = default(string));

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLearningStandardScopeDescriptorAsyncWithHttpInfo(string id, RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor, string ifMatch = default(string));
        #endregion Asynchronous Operations
    }
}
