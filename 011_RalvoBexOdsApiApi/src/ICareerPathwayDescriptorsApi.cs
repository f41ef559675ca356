/*
 * Declares the client contract for RalvoBexCareerPathwayDescriptor records, following the same
 * six-operation layout as the other resource interfaces: delete by id, list DeletedResource
 * entries, list, read by id, post, and put by id. Every operation has a synchronous and a Task
 * form, each with a WithHttpInfo variant that returns ApiResponse. The list query here is short,
 * seven optional parameters, and the only resource-specific one is careerPathwayDescriptorId.
 */
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor, so implementers provide those members alongside the twenty-four
    /// declared below.
    /// </summary>
    public interface ICareerPathwayDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Delete and Put accept an optional ifMatch, while the read-by-id methods accept
        /// ifNoneMatch instead; neither string is offered on Post.
        /// </summary>
        void DeleteCareerPathwayDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteCareerPathwayDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Deletion listing takes no descriptor filter, only the five parameters shared with every
        /// other Deletes method in these interfaces.
        /// </summary>
        List<DeletedResource> DeletesCareerPathwayDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesCareerPathwayDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// careerPathwayDescriptorId is int?, unlike the string id used by the by-id, Delete and
        /// Put members. The two identifiers therefore have distinct types and cannot be swapped by
        /// mistake without a compile error.
        /// </summary>
        List<RalvoBexCareerPathwayDescriptor> GetCareerPathwayDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? careerPathwayDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCareerPathwayDescriptor>> GetCareerPathwayDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? careerPathwayDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexCareerPathwayDescriptor GetCareerPathwayDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCareerPathwayDescriptor> GetCareerPathwayDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post receives only the descriptor record; Put identifies its target by the separate
        /// string id argument.
        /// </summary>
        void PostCareerPathwayDescriptor (RalvoBexCareerPathwayDescriptor careerPathwayDescriptor);
        ApiResponse<Object> PostCareerPathwayDescriptorWithHttpInfo (RalvoBexCareerPathwayDescriptor careerPathwayDescriptor);
        void PutCareerPathwayDescriptor (string id, RalvoBexCareerPathwayDescriptor careerPathwayDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCareerPathwayDescriptorWithHttpInfo (string id, RalvoBexCareerPathwayDescriptor careerPathwayDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The async members mirror the synchronous ones with unchanged parameters and defaults,
        /// returning Task, Task&lt;T&gt; or Task&lt;ApiResponse&lt;T&gt;&gt;.
        /// </summary>
        Task DeleteCareerPathwayDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteCareerPathwayDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesCareerPathwayDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesCareerPathwayDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexCareerPathwayDescriptor>> GetCareerPathwayDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? careerPathwayDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexCareerPathwayDescriptor>>> GetCareerPathwayDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? careerPathwayDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexCareerPathwayDescriptor> GetCareerPathwayDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexCareerPathwayDescriptor>> GetCareerPathwayDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostCareerPathwayDescriptorAsync (RalvoBexCareerPathwayDescriptor careerPathwayDescriptor);
        Task<ApiResponse<Object>> PostCareerPathwayDescriptorAsyncWithHttpInfo (RalvoBexCareerPathwayDescriptor careerPathwayDescriptor);
        Task PutCareerPathwayDescriptorAsync (string id, RalvoBexCareerPathwayDescriptor careerPathwayDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutCareerPathwayDescriptorAsyncWithHttpInfo (string id, RalvoBexCareerPathwayDescriptor careerPathwayDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
