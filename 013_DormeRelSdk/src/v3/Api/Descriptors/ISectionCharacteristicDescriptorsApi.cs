/*
 * Describes, without implementing, a client for RalvoBexSectionCharacteristicDescriptor records:
 * twenty-four members covering six operations, each in four shapes (blocking or Task-based, and
 * plain or WithHttpInfo). The two list-style reads share offset, limit, minChangeVersion,
 * maxChangeVersion and snapshotIdentifier. The model list read adds totalCount and an integer id
 * filter. Writes go through Post with only a model, or through Put with a string id, the model and
 * an optional ifMatch.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using RestSharp;
using System.Collections.Generic;
using System.Web;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Every implementer must satisfy both this interface and IApiAccessor; code written against
    /// this interface can swap implementations, for example a test double, without change.
    /// </summary>
    public interface ISectionCharacteristicDescriptorsApi : IApiAccessor
    {
        void DeleteSectionCharacteristicDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteSectionCharacteristicDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// minChangeVersion and maxChangeVersion are long? while offset and limit are int?, so
        /// change-version values beyond int range can be passed; for example, 3000000000 fits a
        /// long but exceeds int's maximum of 2147483647.
        /// </summary>
        List<DeletedResource> DeletesSectionCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesSectionCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        List<RalvoBexSectionCharacteristicDescriptor> GetSectionCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sectionCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSectionCharacteristicDescriptor>> GetSectionCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sectionCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the model alone; the WithHttpInfo twin returns
        /// ApiResponse&lt;RalvoBexSectionCharacteristicDescriptor&gt; for callers who need the
        /// wrapper as well.
        /// </summary>
        RalvoBexSectionCharacteristicDescriptor GetSectionCharacteristicDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSectionCharacteristicDescriptor> GetSectionCharacteristicDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostSectionCharacteristicDescriptor(RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor);
        ApiResponse<object> PostSectionCharacteristicDescriptorWithHttpInfo(RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor);
        /// <summary>
        /// Put differs from Post by needing a string id in front of the model and by accepting
        /// ifMatch; passing null for ifMatch is the same as leaving it out.
        /// </summary>
        void PutSectionCharacteristicDescriptor(string id, RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor, string ifMatch = null);
        ApiResponse<object> PutSectionCharacteristicDescriptorWithHttpInfo(string id, RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor, string ifMatch = null);
        /// <summary>
        /// The Async twins return a Task even where the blocking member is void, so a caller must
        /// await it to observe completion or any exception the task carries.
        /// </summary>
        System.Threading.Tasks.Task DeleteSectionCharacteristicDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSectionCharacteristicDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSectionCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesSectionCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexSectionCharacteristicDescriptor>> GetSectionCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sectionCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSectionCharacteristicDescriptor>>> GetSectionCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sectionCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSectionCharacteristicDescriptor> GetSectionCharacteristicDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSectionCharacteristicDescriptor>> GetSectionCharacteristicDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSectionCharacteristicDescriptorAsync(RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostSectionCharacteristicDescriptorAsyncWithHttpInfo(RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor);
        System.Threading.Tasks.Task PutSectionCharacteristicDescriptorAsync(string id, RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor, string ifMatch = null);
        /// <summary>
        /// Returns Task&lt;ApiResponse&lt;object&gt;&gt;, the wrapped and awaitable counterpart of
        /// the void Put; any parameter added to Put must be added here too.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutSectionCharacteristicDescriptorAsyncWithHttpInfo(string id, RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor, string ifMatch = null);
    }
}
