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
    public interface ILanguageUseDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>

        void DeleteLanguageUseDescriptorById(string id, string ifMatch = default(string));

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        ApiResponse<Object> DeleteLanguageUseDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>

        List<DeletedResource> DeletesLanguageUseDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        ApiResponse<List<DeletedResource>> DeletesLanguageUseDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).  Multiple resources or a single page of resources may be returned depending on the query string parameters.  An ETag for the result set is returned with a Header value with Key &#x3D;&#x3D; \&quot;ETag\&quot;&#x60;&#x60; This can be used in subsequent requests with the If-None-Match header to retrieve a cached version of the data if it has not changed (returning http error 304 instead). For a resource: /teachers?teacherID&#x3D;purple&amp;firstName&#x3D;lavendar
        /// </summary>

        List<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? languageUseDescriptorId = default(int?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).  Multiple resources or a single page of resources may be returned depending on the query string parameters.  An ETag for the result set is returned with a Header value with Key &#x3D;&#x3D; \&quot;ETag\&quot;&#x60;&#x60; This can be used in subsequent requests with the If-None-Match header to retrieve a cached version of the data if it has not changed (returning http error 304 instead). For a resource: /teachers?teacherID&#x3D;purple&amp;firstName&#x3D;lavendar
        /// </summary>
        ApiResponse<List<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? languageUseDescriptorId = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s resource identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>

        RalvoBexLanguageUseDescriptor GetLanguageUseDescriptorsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s resource identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        ApiResponse<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The black-box nature of the API means that the API consumer should perform a POST to create a resource or a PUT to explicitly update a resource without knowing whether an identical resource already exists.
        /// </summary>

        void PostLanguageUseDescriptor(RalvoBexLanguageUseDescriptor languageUseDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The black-box nature of the API means that the API consumer should perform a POST to create a resource or a PUT to explicitly update a resource without knowing whether an identical resource already exists.
        /// </summary>
        ApiResponse<Object> PostLanguageUseDescriptorWithHttpInfo(RalvoBexLanguageUseDescriptor languageUseDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>

        void PutLanguageUseDescriptor(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = default(string));

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        ApiResponse<Object> PutLanguageUseDescriptorWithHttpInfo(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = default(string));
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>

        System.Threading.Tasks.Task DeleteLanguageUseDescriptorByIdAsync(string id, string ifMatch = default(string));

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLanguageUseDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>

        System.Threading.Tasks.Task<List<DeletedResource>> DeletesLanguageUseDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesLanguageUseDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).  Multiple resources or a single page of resources may be returned depending on the query string parameters.  An ETag for the result set is returned with a Header value with Key &#x3D;&#x3D; \&quot;ETag\&quot;&#x60;&#x60; This can be used in subsequent requests with the If-None-Match header to retrieve a cached version of the data if it has not changed (returning http error 304 instead). For a resource: /teachers?teacherID&#x3D;purple&amp;firstName&#x3D;lavendar
        /// </summary>

        System.Threading.Tasks.Task<List<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? languageUseDescriptorId = default(int?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).  Multiple resources or a single page of resources may be returned depending on the query string parameters.  An ETag for the result set is returned with a Header value with Key &#x3D;&#x3D; \&quot;ETag\&quot;&#x60;&#x60; This can be used in subsequent requests with the If-None-Match header to retrieve a cached version of the data if it has not changed (returning http error 304 instead). For a resource: /teachers?teacherID&#x3D;purple&amp;firstName&#x3D;lavendar
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLanguageUseDescriptor>>> GetLanguageUseDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? languageUseDescriptorId = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s resource identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>

        System.Threading.Tasks.Task<RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptorsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s resource identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The black-box nature of the API means that the API consumer should perform a POST to create a resource or a PUT to explicitly update a resource without knowing whether an identical resource already exists.
        /// </summary>

        System.Threading.Tasks.Task PostLanguageUseDescriptorAsync(RalvoBexLanguageUseDescriptor languageUseDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The black-box nature of the API means that the API consumer should perform a POST to create a resource or a PUT to explicitly update a resource without knowing whether an identical resource already exists.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLanguageUseDescriptorAsyncWithHttpInfo(RalvoBexLanguageUseDescriptor languageUseDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>

        System.Threading.Tasks.Task PutLanguageUseDescriptorAsync(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = default(string));

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLanguageUseDescriptorAsyncWithHttpInfo(string id, RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = default(string));
        #endregion Asynchronous Operations
    }
}
