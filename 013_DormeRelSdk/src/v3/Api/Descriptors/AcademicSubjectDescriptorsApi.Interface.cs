/*
 * Declares the client contract for academic subject descriptors. It has six operations: delete by
 * id, list deletions, list, get by id, create and replace. Each operation comes in four forms, and
 * the Task forms repeat the blocking ones in the same order with identical parameter lists. A
 * signature change therefore has to be copied to three siblings to keep them aligned. Forms ending
 * in WithHttpInfo wrap in ApiResponse what the plain form returns, or use ApiResponse<object>
 * where the plain form is void. The interface extends IApiAccessor, so an implementer must satisfy
 * that contract as well.
 */
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface IAcademicSubjectDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. DeleteAcademicSubjectDescriptorById("abc") leaves ifMatch null. The
        /// void return gives the caller nothing back; the WithHttpInfo form exposes the response
        /// wrapper instead.
        /// </summary>
        void DeleteAcademicSubjectDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteAcademicSubjectDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries rather than descriptors. Unlike
        /// GetAcademicSubjectDescriptors it has neither totalCount nor an id filter. The
        /// change-version bounds are long? while offset and limit are int?, so a change version
        /// above int range can still be passed.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesAcademicSubjectDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesAcademicSubjectDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// All seven filters are nullable and optional. GetAcademicSubjectDescriptors(limit: 25)
        /// leaves the other six null. The academicSubjectDescriptorId filter is int?, whereas the
        /// by-id lookup takes a string id, so one cannot be passed where the other is expected
        /// without conversion.
        /// </summary>
        System.Collections.Generic.List<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicSubjectDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicSubjectDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch where the delete and replace members take ifMatch. Its
        /// snapshotIdentifier is the same optional string that the list members accept.
        /// </summary>
        RalvoBexAcademicSubjectDescriptor GetAcademicSubjectDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes the model alone, with no id and no ifMatch. PutAcademicSubjectDescriptor,
        /// by contrast, needs both id and model.
        /// </summary>
        void PostAcademicSubjectDescriptor(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        ApiResponse<object> PostAcademicSubjectDescriptorWithHttpInfo(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        void PutAcademicSubjectDescriptor(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
        ApiResponse<object> PutAcademicSubjectDescriptorWithHttpInfo(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task forms begin here and match the blocking members above one for one. Their names
        /// place Async before WithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task DeleteAcademicSubjectDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAcademicSubjectDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeletedResource>> DeletesAcademicSubjectDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesAcademicSubjectDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicSubjectDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexAcademicSubjectDescriptor>>> GetAcademicSubjectDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicSubjectDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAcademicSubjectDescriptorAsync(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostAcademicSubjectDescriptorAsyncWithHttpInfo(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        System.Threading.Tasks.Task PutAcademicSubjectDescriptorAsync(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutAcademicSubjectDescriptorAsyncWithHttpInfo(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
    }
}
