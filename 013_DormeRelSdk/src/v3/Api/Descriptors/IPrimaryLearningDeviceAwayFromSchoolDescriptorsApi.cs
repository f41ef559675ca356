/*
 * Declares the client contract for one descriptor resource, typed to
 * RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor: delete by id, list deletions, list, fetch
 * by id, create and replace. Each of these six operations appears four times. There is a blocking
 * call returning the payload and a blocking WithHttpInfo call returning ApiResponse around that
 * same type, followed by Task-returning Async versions of both. All four shapes of an operation
 * share one parameter list with the same null defaults, so a parameter change has to be made to
 * all four and to every implementing class.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using Task = System.Threading.Tasks.Task;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface IPrimaryLearningDeviceAwayFromSchoolDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Because ifMatch defaults to null, any implementing class has to accept a call that
        /// supplies only the id.
        /// </summary>
        void DeletePrimaryLearningDeviceAwayFromSchoolDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the void form above, but returns ApiResponse&lt;object&gt;
        /// instead of nothing, matching the void payload.
        /// </summary>
        ApiResponse<object> DeletePrimaryLearningDeviceAwayFromSchoolDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Differs from the delete above by one letter but takes no id. It lists DeletedResource
        /// entries using the same offset, limit, change-version and snapshot parameters as the list
        /// call, without totalCount or the descriptor id filter.
        /// </summary>
        List<DeletedResource> DeletesPrimaryLearningDeviceAwayFromSchoolDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesPrimaryLearningDeviceAwayFromSchoolDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// All seven parameters are optional and positional.
        /// GetPrimaryLearningDeviceAwayFromSchoolDescriptors(100) sets offset, not limit, so write
        /// limit: 100 by name to leave offset null. The nullable types keep an omitted value (null)
        /// apart from an explicit 0 or false.
        /// </summary>
        List<RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor> GetPrimaryLearningDeviceAwayFromSchoolDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? primaryLearningDeviceAwayFromSchoolDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor>> GetPrimaryLearningDeviceAwayFromSchoolDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? primaryLearningDeviceAwayFromSchoolDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the id as a string, while the list filter above takes
        /// primaryLearningDeviceAwayFromSchoolDescriptorId as int?. They are separate parameters of
        /// different types.
        /// </summary>
        RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor GetPrimaryLearningDeviceAwayFromSchoolDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor> GetPrimaryLearningDeviceAwayFromSchoolDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the body, with no id and no ifMatch; Put below takes the id first, then the
        /// body, then the optional ifMatch.
        /// </summary>
        void PostPrimaryLearningDeviceAwayFromSchoolDescriptor(RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor primaryLearningDeviceAwayFromSchoolDescriptor);
        ApiResponse<object> PostPrimaryLearningDeviceAwayFromSchoolDescriptorWithHttpInfo(RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor primaryLearningDeviceAwayFromSchoolDescriptor);
        void PutPrimaryLearningDeviceAwayFromSchoolDescriptor(string id, RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor primaryLearningDeviceAwayFromSchoolDescriptor, string ifMatch = null);
        ApiResponse<object> PutPrimaryLearningDeviceAwayFromSchoolDescriptorWithHttpInfo(string id, RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor primaryLearningDeviceAwayFromSchoolDescriptor, string ifMatch = null);

        /// <summary>
        /// The async forms return Task or Task&lt;T&gt; and keep the exact parameter lists and
        /// defaults of the synchronous forms, so a call converts by adding Async to the name and
        /// awaiting.
        /// </summary>
        Task DeletePrimaryLearningDeviceAwayFromSchoolDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeletePrimaryLearningDeviceAwayFromSchoolDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// The change-version bounds are long? while offset and limit are int?. A value above
        /// int.MaxValue therefore fits the version window but not the paging parameters.
        /// </summary>
        Task<List<DeletedResource>> DeletesPrimaryLearningDeviceAwayFromSchoolDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesPrimaryLearningDeviceAwayFromSchoolDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor>> GetPrimaryLearningDeviceAwayFromSchoolDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? primaryLearningDeviceAwayFromSchoolDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor>>> GetPrimaryLearningDeviceAwayFromSchoolDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? primaryLearningDeviceAwayFromSchoolDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor> GetPrimaryLearningDeviceAwayFromSchoolDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor>> GetPrimaryLearningDeviceAwayFromSchoolDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostPrimaryLearningDeviceAwayFromSchoolDescriptorAsync(RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor primaryLearningDeviceAwayFromSchoolDescriptor);
        Task<ApiResponse<object>> PostPrimaryLearningDeviceAwayFromSchoolDescriptorAsyncWithHttpInfo(RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor primaryLearningDeviceAwayFromSchoolDescriptor);
        /// <summary>
        /// Note the name order: Async comes before WithHttpInfo, so the ApiResponse form of this
        /// call is PutPrimaryLearningDeviceAwayFromSchoolDescriptorAsyncWithHttpInfo.
        /// </summary>
        Task PutPrimaryLearningDeviceAwayFromSchoolDescriptorAsync(string id, RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor primaryLearningDeviceAwayFromSchoolDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutPrimaryLearningDeviceAwayFromSchoolDescriptorAsyncWithHttpInfo(string id, RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor primaryLearningDeviceAwayFromSchoolDescriptor, string ifMatch = null);
    }
}
