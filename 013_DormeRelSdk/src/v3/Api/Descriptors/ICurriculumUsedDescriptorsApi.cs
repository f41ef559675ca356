/*
 * Declares the calls for curriculum-used descriptors, carried as RalvoBexCurriculumUsedDescriptor
 * models. There are six operations: remove by id, list deletions, query, read by id, create and
 * update. Each appears synchronously and as a Task, and as a plain and an ApiResponse-wrapped
 * variant, making 24 members. Every optional parameter defaults to null, so callers may omit any
 * filter. No fields or shared state are declared.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementations must also meet the members of IApiAccessor, which this interface extends.
    /// </summary>
    public interface ICurriculumUsedDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        
        /// <summary>
        /// The target is a string id, and ifMatch is an optional trailing string.
        /// </summary>
        void DeleteCurriculumUsedDescriptorById(string id, string ifMatch = null);
        
        /// <summary>
        /// The wrapper has an Object type argument because the plain delete returns nothing.
        /// </summary>
        ApiResponse<Object> DeleteCurriculumUsedDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        
        /// <summary>
        /// The deletions listing takes offset, limit, both change-version bounds and
        /// snapshotIdentifier, and returns DeletedResource entries rather than models.
        /// </summary>
        List<DeletedResource> DeletesCurriculumUsedDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        
        ApiResponse<List<DeletedResource>> DeletesCurriculumUsedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// This adds totalCount and an int? curriculumUsedDescriptorId filter to the paging and
        /// change-version arguments; that filter is typed differently from the string id of the
        /// by-id calls.
        /// </summary>
        List<RalvoBexCurriculumUsedDescriptor> GetCurriculumUsedDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? curriculumUsedDescriptorId = null, string snapshotIdentifier = null);
        
        ApiResponse<List<RalvoBexCurriculumUsedDescriptor>> GetCurriculumUsedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? curriculumUsedDescriptorId = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// A single read takes the string id first, then ifNoneMatch, then snapshotIdentifier.
        /// </summary>
        RalvoBexCurriculumUsedDescriptor GetCurriculumUsedDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        ApiResponse<RalvoBexCurriculumUsedDescriptor> GetCurriculumUsedDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Create accepts just the model.
        /// </summary>
        void PostCurriculumUsedDescriptor(RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor);
        
        ApiResponse<Object> PostCurriculumUsedDescriptorWithHttpInfo(RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor);
        
        /// <summary>
        /// Update takes the id, then the model, then the optional ifMatch.
        /// </summary>
        void PutCurriculumUsedDescriptor(string id, RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor, string ifMatch = null);
        
        ApiResponse<Object> PutCurriculumUsedDescriptorWithHttpInfo(string id, RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor, string ifMatch = null);
        
        #endregion Synchronous Operations
        #region Asynchronous Operations
        
        /// <summary>
        /// Each async member keeps the argument list of its synchronous twin.
        /// </summary>
        System.Threading.Tasks.Task DeleteCurriculumUsedDescriptorByIdAsync(string id, string ifMatch = null);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCurriculumUsedDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        /// <summary>
        /// This returns a Task that yields the deletions list.
        /// </summary>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesCurriculumUsedDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesCurriculumUsedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// This is the async query, taking the same seven optional arguments.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexCurriculumUsedDescriptor>> GetCurriculumUsedDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? curriculumUsedDescriptorId = null, string snapshotIdentifier = null);
        
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCurriculumUsedDescriptor>>> GetCurriculumUsedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? curriculumUsedDescriptorId = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// This is the async read by id, yielding one model.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexCurriculumUsedDescriptor> GetCurriculumUsedDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCurriculumUsedDescriptor>> GetCurriculumUsedDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// The async create returns a Task with no value.
        /// </summary>
        System.Threading.Tasks.Task PostCurriculumUsedDescriptorAsync(RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCurriculumUsedDescriptorAsyncWithHttpInfo(RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor);
        
        /// <summary>
        /// The async update; the order of id, model and ifMatch matches
        /// PutCurriculumUsedDescriptor.
        /// </summary>
        System.Threading.Tasks.Task PutCurriculumUsedDescriptorAsync(string id, RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor, string ifMatch = null);
        
        /// <summary>
        /// This is the async, ApiResponse-wrapped update, with the same three parameters as its
        /// synchronous twin.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCurriculumUsedDescriptorAsyncWithHttpInfo(string id, RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
