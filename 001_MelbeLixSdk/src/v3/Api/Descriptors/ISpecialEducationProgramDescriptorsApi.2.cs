/*
 * Declares the special education program descriptor calls in the same layout as the sibling
 * descriptor contracts: delete by id, Deletes and Get calls that return lists, Get by id, and Post
 * and Put calls that send a descriptor body. Each of the six operations has sync and Task-based
 * forms, and each of those has a plain and a WithHttpInfo variant, for 24 members. The
 * WithHttpInfo variants return Client::ApiResponse around the plain result, with Object standing
 * for void. Every optional parameter is nullable and defaults to null, so callers name only the
 * ones they set.
 */
namespace MelbeLix.Sdk.v3.Api.Descriptors {
    using System;
    using System.Collections.Generic;
    using Client = MelbeLix.Sdk.Client;
    using RalvoBexDescriptors = MelbeLix.Sdk.v3.Models.Descriptors;

    /// <summary>
    /// Contract for the special education program descriptor calls. Its element and body type
    /// throughout is NeSpecialEducationProgramDescriptor rather than a RalvoBex-prefixed model, so
    /// callers must use that type here.
    /// </summary>
    public interface ISpecialEducationProgramDescriptorsApi : Client::IApiAccessor {
        /// <summary>
        /// The id is a required string and ifMatch may be left out. The plain form returns nothing,
        /// while its WithHttpInfo twin returns Client::ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteSpecialEducationProgramDescriptorById(string id, string ifMatch = null);
        Client::ApiResponse<Object> DeleteSpecialEducationProgramDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The name starts with Deletes, yet this returns a list, and it accepts only the four
        /// optional int? arguments offset, limit, minChangeVersion and maxChangeVersion.
        /// </summary>
        List<RalvoBexDescriptors::NeSpecialEducationProgramDescriptor> DeletesSpecialEducationProgramDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Client::ApiResponse<List<RalvoBexDescriptors::NeSpecialEducationProgramDescriptor>> DeletesSpecialEducationProgramDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds totalCount, a bool?, and specialEducationProgramDescriptorId, an int?, after the
        /// four shared arguments. For example, GetSpecialEducationProgramDescriptors(offset: 50,
        /// limit: 25) leaves the other four null.
        /// </summary>
        List<RalvoBexDescriptors::NeSpecialEducationProgramDescriptor> GetSpecialEducationProgramDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramDescriptorId = null);
        Client::ApiResponse<List<RalvoBexDescriptors::NeSpecialEducationProgramDescriptor>> GetSpecialEducationProgramDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramDescriptorId = null);
        /// <summary>
        /// The lookup key is a string, while the matching list filter is an int?. The optional
        /// ifNoneMatch is the only other argument.
        /// </summary>
        RalvoBexDescriptors::NeSpecialEducationProgramDescriptor GetSpecialEducationProgramDescriptorsById(string id, string ifNoneMatch = null);
        Client::ApiResponse<RalvoBexDescriptors::NeSpecialEducationProgramDescriptor> GetSpecialEducationProgramDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes only the body, with no id and no ifMatch, unlike Put.
        /// </summary>
        void PostSpecialEducationProgramDescriptor(RalvoBexDescriptors::NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor);
        Client::ApiResponse<Object> PostSpecialEducationProgramDescriptorWithHttpInfo(RalvoBexDescriptors::NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor);
        /// <summary>
        /// Put has two required arguments, the string id and the body, followed by an optional
        /// ifMatch.
        /// </summary>
        void PutSpecialEducationProgramDescriptor(string id, RalvoBexDescriptors::NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor, string ifMatch = null);
        Client::ApiResponse<Object> PutSpecialEducationProgramDescriptorWithHttpInfo(string id, RalvoBexDescriptors::NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteSpecialEducationProgramDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<Client::ApiResponse<Object>> DeleteSpecialEducationProgramDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexDescriptors::NeSpecialEducationProgramDescriptor>> DeletesSpecialEducationProgramDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<Client::ApiResponse<List<RalvoBexDescriptors::NeSpecialEducationProgramDescriptor>>> DeletesSpecialEducationProgramDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The async list call keeps the sync parameter order, so positional arguments carry over
        /// unchanged when a caller switches between the two.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexDescriptors::NeSpecialEducationProgramDescriptor>> GetSpecialEducationProgramDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramDescriptorId = null);
        System.Threading.Tasks.Task<Client::ApiResponse<List<RalvoBexDescriptors::NeSpecialEducationProgramDescriptor>>> GetSpecialEducationProgramDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexDescriptors::NeSpecialEducationProgramDescriptor> GetSpecialEducationProgramDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<Client::ApiResponse<RalvoBexDescriptors::NeSpecialEducationProgramDescriptor>> GetSpecialEducationProgramDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostSpecialEducationProgramDescriptorAsync(RalvoBexDescriptors::NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor);
        System.Threading.Tasks.Task<Client::ApiResponse<Object>> PostSpecialEducationProgramDescriptorAsyncWithHttpInfo(RalvoBexDescriptors::NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor);
        System.Threading.Tasks.Task PutSpecialEducationProgramDescriptorAsync(string id, RalvoBexDescriptors::NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor, string ifMatch = null);
        /// <summary>
        /// Like every async WithHttpInfo member here, this returns a Task whose result is the same
        /// Client::ApiResponse type the sync WithHttpInfo call returns.
        /// </summary>
        System.Threading.Tasks.Task<Client::ApiResponse<Object>> PutSpecialEducationProgramDescriptorAsyncWithHttpInfo(string id, RalvoBexDescriptors::NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor, string ifMatch = null);
    }
}
