/*
 * Declares the client contract for administration environment descriptor resources, with every
 * payload typed as RalvoBexAdministrationEnvironmentDescriptor or a list of them. There are six
 * operations: delete by id, list deletions, list, get by id, create and update. Each appears four
 * times, as a plain synchronous call, a synchronous WithHttpInfo call that returns an ApiResponse
 * wrapper, and Task-returning asynchronous versions of both. Every optional argument is nullable
 * and defaults to null, so a caller can leave any of them unset.
 */
using System;
using System.Collections.Generic;
using Polly;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementers must supply all 24 members below as well as whatever IApiAccessor declares. A
    /// new operation should get plain, WithHttpInfo and both async forms so that it matches the
    /// other operations.
    /// </summary>
    public interface IAdministrationEnvironmentDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Removes one descriptor by its string id, and ifMatch is optional. This form returns
        /// void, so nothing from the response reaches the caller.
        /// </summary>
        void DeleteAdministrationEnvironmentDescriptorById(string id, string ifMatch = null);
        
        /// <summary>
        /// Takes the same arguments as the void delete, but hands back an ApiResponse&lt;Object&gt;
        /// wrapper instead of nothing.
        /// </summary>
        ApiResponse<Object> DeleteAdministrationEnvironmentDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        
        
        /// <summary>
        /// Returns descriptor models filtered by paging (offset, limit) and a change-version window
        /// (minChangeVersion, maxChangeVersion). Unlike the main list call, it has no totalCount
        /// flag or id filter. Since the bounds are int?, null means unset, which is not the same as
        /// passing 0.
        /// </summary>
        List<RalvoBexAdministrationEnvironmentDescriptor> DeletesAdministrationEnvironmentDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        ApiResponse<List<RalvoBexAdministrationEnvironmentDescriptor>> DeletesAdministrationEnvironmentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        
        
        /// <summary>
        /// Takes the same paging and change-version arguments plus totalCount and an int? id
        /// filter. That filter is an int, while the by-id, put and delete calls take id as a
        /// string, so a value must be converted to pass from one to the other.
        /// </summary>
        List<RalvoBexAdministrationEnvironmentDescriptor> GetAdministrationEnvironmentDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? administrationEnvironmentDescriptorId = null);
        
        ApiResponse<List<RalvoBexAdministrationEnvironmentDescriptor>> GetAdministrationEnvironmentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? administrationEnvironmentDescriptorId = null);
        
        
        /// <summary>
        /// Reads one descriptor by its string id. It takes an optional ifNoneMatch, where put and
        /// delete take ifMatch.
        /// </summary>
        RalvoBexAdministrationEnvironmentDescriptor GetAdministrationEnvironmentDescriptorsById(string id, string ifNoneMatch = null);
        
        ApiResponse<RalvoBexAdministrationEnvironmentDescriptor> GetAdministrationEnvironmentDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        
        
        /// <summary>
        /// Creates a descriptor from the model alone, with no id argument. It does not return the
        /// stored model, and its WithHttpInfo twin returns only ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostAdministrationEnvironmentDescriptor(RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor);
        
        ApiResponse<Object> PostAdministrationEnvironmentDescriptorWithHttpInfo(RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor);
        
        
        /// <summary>
        /// Takes the target id separately from the model, plus an optional ifMatch, and returns
        /// nothing in this form.
        /// </summary>
        void PutAdministrationEnvironmentDescriptor(string id, RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor, string ifMatch = null);
        
        ApiResponse<Object> PutAdministrationEnvironmentDescriptorWithHttpInfo(string id, RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor, string ifMatch = null);
        
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Each async member keeps its synchronous twin's parameters and defaults and wraps the
        /// twin's return type in a Task. The void delete, post and put therefore become a plain
        /// Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteAdministrationEnvironmentDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAdministrationEnvironmentDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        
        System.Threading.Tasks.Task<List<RalvoBexAdministrationEnvironmentDescriptor>> DeletesAdministrationEnvironmentDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAdministrationEnvironmentDescriptor>>> DeletesAdministrationEnvironmentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        
        System.Threading.Tasks.Task<List<RalvoBexAdministrationEnvironmentDescriptor>> GetAdministrationEnvironmentDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? administrationEnvironmentDescriptorId = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAdministrationEnvironmentDescriptor>>> GetAdministrationEnvironmentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? administrationEnvironmentDescriptorId = null);

        
        System.Threading.Tasks.Task<RalvoBexAdministrationEnvironmentDescriptor> GetAdministrationEnvironmentDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexAdministrationEnvironmentDescriptor>> GetAdministrationEnvironmentDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        
        System.Threading.Tasks.Task PostAdministrationEnvironmentDescriptorAsync(RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostAdministrationEnvironmentDescriptorAsyncWithHttpInfo(RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor);

        
        System.Threading.Tasks.Task PutAdministrationEnvironmentDescriptorAsync(string id, RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutAdministrationEnvironmentDescriptorAsyncWithHttpInfo(string id, RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
