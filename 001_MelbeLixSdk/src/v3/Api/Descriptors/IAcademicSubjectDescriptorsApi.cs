using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;


namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementers must also satisfy IApiAccessor, which this interface extends.
    /// </summary>
    public interface IAcademicSubjectDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch defaults to null, so the simplest delete call needs only the string id.
        /// </summary>
        void DeleteAcademicSubjectDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteAcademicSubjectDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a typed list of the subject descriptor model. offset, limit and the min and max
        /// change versions are all optional, and no count flag or id filter is accepted.
        /// </summary>
        System.Collections.Generic.List<RalvoBexAcademicSubjectDescriptor> DeletesAcademicSubjectDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexAcademicSubjectDescriptor>> DeletesAcademicSubjectDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Extends the deletes-listing parameters with totalCount and an int?
        /// academicSubjectDescriptorId filter; every argument can be omitted.
        /// </summary>
        System.Collections.Generic.List<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? academicSubjectDescriptorId = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? academicSubjectDescriptorId = null);
        /// <summary>
        /// A single-item read keyed by string id; the optional argument is ifNoneMatch, unlike the
        /// ifMatch on the write members.
        /// </summary>
        RalvoBexAcademicSubjectDescriptor GetAcademicSubjectDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Creation takes just the model object, with no id argument and no conditional argument.
        /// </summary>
        void PostAcademicSubjectDescriptor (RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        ApiResponse<Object> PostAcademicSubjectDescriptorWithHttpInfo (RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        /// <summary>
        /// Replacement takes the id, the full model, and an optional ifMatch.
        /// </summary>
        void PutAcademicSubjectDescriptor (string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAcademicSubjectDescriptorWithHttpInfo (string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
        /// <summary>
        /// Asynchronous members repeat the synchronous parameter lists; methods that returned void
        /// now return a bare Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteAcademicSubjectDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAcademicSubjectDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexAcademicSubjectDescriptor>> DeletesAcademicSubjectDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexAcademicSubjectDescriptor>>> DeletesAcademicSubjectDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? academicSubjectDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexAcademicSubjectDescriptor>>> GetAcademicSubjectDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? academicSubjectDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostAcademicSubjectDescriptorAsync(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAcademicSubjectDescriptorAsyncWithHttpInfo (RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        System.Threading.Tasks.Task PutAcademicSubjectDescriptorAsync(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
        /// <summary>
        /// As the asynchronous WithHttpInfo form, this returns
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAcademicSubjectDescriptorAsyncWithHttpInfo (string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
    }
}
