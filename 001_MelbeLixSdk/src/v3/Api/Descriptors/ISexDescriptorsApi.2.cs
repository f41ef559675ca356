/*
 * Declares the sex descriptor calls in the same six-operation layout: delete by id, Deletes and
 * Get calls that return lists, Get by id, and Post and Put calls that take a RalvoBexSexDescriptor
 * body. Each operation has sync, Task-based, plain and WithHttpInfo forms, giving 24 members. The
 * WithHttpInfo forms wrap the plain result in Client::ApiResponse, using Object for the void ones,
 * and every optional parameter defaults to null.
 */
namespace MelbeLix.Sdk.v3.Api.Descriptors {
    using System;
    using System.Collections.Generic;
    using Client = MelbeLix.Sdk.Client;
    using RalvoBexDescriptors = MelbeLix.Sdk.v3.Models.Descriptors;

    /// <summary>
    /// Types are reached only through the :: alias qualifier. Changing any signature here breaks
    /// every class that implements this interface and every caller compiled against it.
    /// </summary>
    public interface ISexDescriptorsApi : Client::IApiAccessor {
        void DeleteSexDescriptorById(string id, string ifMatch = null);
        Client::ApiResponse<Object> DeleteSexDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a list even though its name starts with Delete. Its four optional int? arguments
        /// are the same ones the Get list call starts with, in the same order.
        /// </summary>
        List<RalvoBexDescriptors::RalvoBexSexDescriptor> DeletesSexDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Client::ApiResponse<List<RalvoBexDescriptors::RalvoBexSexDescriptor>> DeletesSexDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        List<RalvoBexDescriptors::RalvoBexSexDescriptor> GetSexDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sexDescriptorId = null);
        /// <summary>
        /// Takes the same six parameters as GetSexDescriptors, but returns that list wrapped in
        /// Client::ApiResponse&lt;List&lt;...&gt;&gt;, so callers receive the wrapper instead of
        /// the bare list.
        /// </summary>
        Client::ApiResponse<List<RalvoBexDescriptors::RalvoBexSexDescriptor>> GetSexDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sexDescriptorId = null);
        RalvoBexDescriptors::RalvoBexSexDescriptor GetSexDescriptorsById(string id, string ifNoneMatch = null);
        Client::ApiResponse<RalvoBexDescriptors::RalvoBexSexDescriptor> GetSexDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostSexDescriptor(RalvoBexDescriptors::RalvoBexSexDescriptor sexDescriptor);
        Client::ApiResponse<Object> PostSexDescriptorWithHttpInfo(RalvoBexDescriptors::RalvoBexSexDescriptor sexDescriptor);
        /// <summary>
        /// Put takes the string id and the body positionally, followed by an optional ifMatch. Post
        /// takes the body alone, so nothing sent through Post carries a separate id argument.
        /// </summary>
        void PutSexDescriptor(string id, RalvoBexDescriptors::RalvoBexSexDescriptor sexDescriptor, string ifMatch = null);
        Client::ApiResponse<Object> PutSexDescriptorWithHttpInfo(string id, RalvoBexDescriptors::RalvoBexSexDescriptor sexDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteSexDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<Client::ApiResponse<Object>> DeleteSexDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexDescriptors::RalvoBexSexDescriptor>> DeletesSexDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<Client::ApiResponse<List<RalvoBexDescriptors::RalvoBexSexDescriptor>>> DeletesSexDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexDescriptors::RalvoBexSexDescriptor>> GetSexDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sexDescriptorId = null);
        System.Threading.Tasks.Task<Client::ApiResponse<List<RalvoBexDescriptors::RalvoBexSexDescriptor>>> GetSexDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sexDescriptorId = null);
        /// <summary>
        /// The by-id lookup takes a string id and an optional ifNoneMatch, while the list filter
        /// sexDescriptorId is an int?, so the two keys have different types.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexDescriptors::RalvoBexSexDescriptor> GetSexDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<Client::ApiResponse<RalvoBexDescriptors::RalvoBexSexDescriptor>> GetSexDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostSexDescriptorAsync(RalvoBexDescriptors::RalvoBexSexDescriptor sexDescriptor);
        System.Threading.Tasks.Task<Client::ApiResponse<Object>> PostSexDescriptorAsyncWithHttpInfo(RalvoBexDescriptors::RalvoBexSexDescriptor sexDescriptor);
        System.Threading.Tasks.Task PutSexDescriptorAsync(string id, RalvoBexDescriptors::RalvoBexSexDescriptor sexDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<Client::ApiResponse<Object>> PutSexDescriptorAsyncWithHttpInfo(string id, RalvoBexDescriptors::RalvoBexSexDescriptor sexDescriptor, string ifMatch = null);
    }
}
