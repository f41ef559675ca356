/*
 * Declares the client contract for section characteristic descriptor records: deleting one by id,
 * listing deleted entries, listing or reading records, and creating or replacing them. Every
 * operation comes in four shapes, sync or Task-returning, each either unwrapped or wrapped in
 * DormeRel.Sdk.Client.ApiResponse. The interface carries no state, and its optional arguments all
 * default to null so that a call may omit any of them.
 */
namespace DormeRel.Sdk.v3.Api.Descriptors
{

    using System;
    using System.Collections.Generic;

    using DormeRel.Sdk.v3.Models.Descriptors;

    /// <summary>
    /// Also requires the members of DormeRel.Sdk.Client.IApiAccessor from any implementing class.
    /// </summary>
    public interface ISectionCharacteristicDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes a string id and an optional ifMatch and returns nothing; the paired WithHttpInfo
        /// method exposes the response.
        /// </summary>
        void DeleteSectionCharacteristicDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Wraps the delete outcome in ApiResponse&lt;Object&gt;; Object is used because there is
        /// no typed model to return here.
        /// </summary>
        DormeRel.Sdk.Client.ApiResponse<Object> DeleteSectionCharacteristicDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// All five arguments are optional; offset and limit are int?, the change-version bounds
        /// are long?, and no totalCount or id filter exists for deleted entries.
        /// </summary>
        List<DeletedResource> DeletesSectionCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>> DeletesSectionCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// sectionCharacteristicDescriptorId is an int? filter, while the by-id read takes a
        /// string, so the two are separate identifiers in this contract.
        /// </summary>
        List<RalvoBexSectionCharacteristicDescriptor> GetSectionCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sectionCharacteristicDescriptorId = null, string snapshotIdentifier = null);

        DormeRel.Sdk.Client.ApiResponse<List<RalvoBexSectionCharacteristicDescriptor>> GetSectionCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sectionCharacteristicDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Reads one record by string id; ifNoneMatch and snapshotIdentifier default to null and
        /// may be omitted.
        /// </summary>
        RalvoBexSectionCharacteristicDescriptor GetSectionCharacteristicDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        DormeRel.Sdk.Client.ApiResponse<RalvoBexSectionCharacteristicDescriptor> GetSectionCharacteristicDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create needs only the model; no id or ifMatch is passed, and nothing is returned.
        /// </summary>
        void PostSectionCharacteristicDescriptor(RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor);

        DormeRel.Sdk.Client.ApiResponse<Object> PostSectionCharacteristicDescriptorWithHttpInfo(RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor);

        /// <summary>
        /// Replace takes the string id, the full model, and an optional ifMatch.
        /// </summary>
        void PutSectionCharacteristicDescriptor(string id, RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor, string ifMatch = null);

        DormeRel.Sdk.Client.ApiResponse<Object> PutSectionCharacteristicDescriptorWithHttpInfo(string id, RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Asynchronous forms start here; each keeps the synchronous parameter list and defaults
        /// unchanged and returns a Task of the matching result.
        /// </summary>
        System.Threading.Tasks.Task DeleteSectionCharacteristicDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Async appears before WithHttpInfo in this name, an order that every wrapped async member
        /// in the interface follows.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteSectionCharacteristicDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSectionCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>>> DeletesSectionCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Returns the same list type as GetSectionCharacteristicDescriptors once the Task
        /// completes.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSectionCharacteristicDescriptor>> GetSectionCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sectionCharacteristicDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<RalvoBexSectionCharacteristicDescriptor>>> GetSectionCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sectionCharacteristicDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexSectionCharacteristicDescriptor> GetSectionCharacteristicDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<RalvoBexSectionCharacteristicDescriptor>> GetSectionCharacteristicDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// The Task has no result, as with the synchronous create; the AsyncWithHttpInfo form
        /// returns the response wrapper.
        /// </summary>
        System.Threading.Tasks.Task PostSectionCharacteristicDescriptorAsync(RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostSectionCharacteristicDescriptorAsyncWithHttpInfo(RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor);

        System.Threading.Tasks.Task PutSectionCharacteristicDescriptorAsync(string id, RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor, string ifMatch = null);

        /// <summary>
        /// Completes with ApiResponse&lt;Object&gt;, the same wrapper type as the synchronous
        /// PutSectionCharacteristicDescriptorWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutSectionCharacteristicDescriptorAsyncWithHttpInfo(string id, RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
