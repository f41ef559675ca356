/*
 * Declares the client contract for the academic subject code list, typed to
 * RalvoBexAcademicSubjectDescriptor and extending IApiAccessor. It covers six operations: delete
 * by id, a query for deleted entries, a paged listing, a fetch by id, create and update. Each
 * operation appears four times: a blocking form and a Task form, each with a WithHttpInfo variant
 * that returns ApiResponse<T> in place of the bare result. The interface holds no state of its
 * own.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Adding or changing a member here breaks every class that implements this interface. The four
    /// forms of each operation share one parameter list, so moving a caller between them changes
    /// only the method name and how the return value is handled.
    /// </summary>
    public interface IAcademicSubjectDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The null defaults declared here apply when a call goes through an
        /// IAcademicSubjectDescriptorsApi reference. An implementing class's own defaults apply
        /// only when it is called through the class type.
        /// </summary>
        void DeleteAcademicSubjectDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteAcademicSubjectDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// There is no totalCount or id filter, so the fifth positional argument here is
        /// snapshotIdentifier, whereas in GetAcademicSubjectDescriptors the fifth is totalCount;
        /// named arguments avoid mixing them up. Entries come back as DeletedResource, not as the
        /// descriptor model.
        /// </summary>
        List<DeletedResource> DeletesAcademicSubjectDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesAcademicSubjectDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The academicSubjectDescriptorId filter is an int?, while the by-id operations take a
        /// string id, so one cannot be passed for the other without conversion. For example,
        /// GetAcademicSubjectDescriptors(0, 25) binds offset 0 and limit 25 and leaves the other
        /// five arguments null.
        /// </summary>
        List<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicSubjectDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicSubjectDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexAcademicSubjectDescriptor GetAcademicSubjectDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no id or ifMatch. Its plain form returns nothing, and
        /// its WithHttpInfo form types the payload as Object.
        /// </summary>
        void PostAcademicSubjectDescriptor(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        ApiResponse<Object> PostAcademicSubjectDescriptorWithHttpInfo(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        void PutAcademicSubjectDescriptor(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAcademicSubjectDescriptorWithHttpInfo(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task forms repeat the blocking parameter lists and defaults exactly and differ only
        /// in return type.
        /// </summary>
        Task DeleteAcademicSubjectDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteAcademicSubjectDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesAcademicSubjectDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesAcademicSubjectDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicSubjectDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAcademicSubjectDescriptor>>> GetAcademicSubjectDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicSubjectDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostAcademicSubjectDescriptorAsync(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        Task<ApiResponse<Object>> PostAcademicSubjectDescriptorAsyncWithHttpInfo(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        Task PutAcademicSubjectDescriptorAsync(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutAcademicSubjectDescriptorAsyncWithHttpInfo(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
    }
}
