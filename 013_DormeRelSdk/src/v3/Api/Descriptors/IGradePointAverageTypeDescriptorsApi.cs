/*
 * Declares the grade point average type descriptor operations with the same shape as the
 * exit-withdraw descriptor API: delete by id, list deletions, list, fetch by id, create and
 * update. Every type name is fully qualified, so only System and System.Linq are imported.
 * Optional parameters default to null, which for int?, long? and bool? is the same value as
 * default(T).
 */
using System;
using System.Linq;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Operations of GradePointAverageTypeDescriptorsApi: plain, WithHttpInfo and async forms.
    /// </summary>
    public interface IGradePointAverageTypeDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Removes a descriptor by its string id. If ifMatch is omitted, it stays null.
        /// </summary>
        void DeleteGradePointAverageTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The plain delete returns nothing, while this form returns ApiResponse&lt;object&gt;;
        /// object is the same type as Object in the other interface.
        /// </summary>
        DormeRel.Sdk.Client.ApiResponse<object> DeleteGradePointAverageTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteGradePointAverageTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> DeleteGradePointAverageTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All parameters are optional, so a call with no arguments passes null for offset, limit,
        /// both change versions and snapshotIdentifier.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource> DeletesGradePointAverageTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesGradePointAverageTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesGradePointAverageTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesGradePointAverageTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds totalCount and gradePointAverageTypeDescriptorId to the Deletes parameters, placed
        /// before snapshotIdentifier. So a positional call (0, 50, null, null, true) sets offset 0,
        /// limit 50 and totalCount true, leaving the id filter and snapshot null.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor> GetGradePointAverageTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradePointAverageTypeDescriptorId = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor>> GetGradePointAverageTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradePointAverageTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor>> GetGradePointAverageTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradePointAverageTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor>>> GetGradePointAverageTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradePointAverageTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// A single fetch keyed by a string id; the list call instead filters by the int?
        /// gradePointAverageTypeDescriptorId.
        /// </summary>
        DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor GetGradePointAverageTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor> GetGradePointAverageTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor> GetGradePointAverageTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor>> GetGradePointAverageTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the descriptor body as its only parameter.
        /// </summary>
        void PostGradePointAverageTypeDescriptor(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor);
        DormeRel.Sdk.Client.ApiResponse<object> PostGradePointAverageTypeDescriptorWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor);
        System.Threading.Tasks.Task PostGradePointAverageTypeDescriptorAsync(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> PostGradePointAverageTypeDescriptorAsyncWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor);
        /// <summary>
        /// Update takes the id first, then the body, then the optional ifMatch.
        /// </summary>
        void PutGradePointAverageTypeDescriptor(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<object> PutGradePointAverageTypeDescriptorWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutGradePointAverageTypeDescriptorAsync(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The last of the four update forms; like the other async WithHttpInfo members, it yields
        /// ApiResponse&lt;object&gt; when the Task completes.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> PutGradePointAverageTypeDescriptorAsyncWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor, string ifMatch = null);
    }
}
