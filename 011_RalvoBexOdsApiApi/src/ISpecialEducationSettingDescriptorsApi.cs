/*
 * Declares a client contract for RalvoBexSpecialEducationSettingDescriptor records, made of six
 * operations: delete by id, list deleted entries, list records, fetch by id, post and put. Each
 * operation appears in four forms. The plain method returns just the payload or nothing, and the
 * WithHttpInfo method returns the same payload inside ApiResponse. Both are then repeated as
 * Task-returning async methods with identical parameters. The interface holds no state and fixes
 * no call order, so every member can be called on its own.
 */
namespace RalvoBex.OdsApi.Api
{
    using System;
    using RalvoBex.OdsApi.Client;
    using RalvoBex.OdsApi.Model;
    /// <summary>
    /// Extends IApiAccessor, so any implementation must also provide that interface's members.
    /// </summary>
    public interface ISpecialEducationSettingDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Every optional parameter defaults to null, so an implementation cannot tell an omitted
        /// argument from an explicit null. DeleteSpecialEducationSettingDescriptorById("abc") and
        /// the same call with null passed as ifMatch arrive identically.
        /// </summary>
        void DeleteSpecialEducationSettingDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// With no payload to return, the wrapper's type argument is Object.
        /// </summary>
        ApiResponse<Object> DeleteSpecialEducationSettingDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries, not descriptors, and takes no totalCount or descriptor
        /// filter. Positionally, DeletesSpecialEducationSettingDescriptors(0, 25) sets offset 0 and
        /// limit 25, and leaves the long? change-version bounds and snapshotIdentifier null.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesSpecialEducationSettingDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesSpecialEducationSettingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Named arguments skip the leading nulls: GetSpecialEducationSettingDescriptors(limit: 10,
        /// totalCount: true) leaves the other five parameters null. The
        /// specialEducationSettingDescriptorId filter is an int?, while the by-id methods take a
        /// string id, so one value cannot be passed as the other without conversion.
        /// </summary>
        System.Collections.Generic.List<RalvoBexSpecialEducationSettingDescriptor> GetSpecialEducationSettingDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationSettingDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexSpecialEducationSettingDescriptor>> GetSpecialEducationSettingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationSettingDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexSpecialEducationSettingDescriptor GetSpecialEducationSettingDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSpecialEducationSettingDescriptor> GetSpecialEducationSettingDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the body, whereas Put requires an id string alongside the body, so
        /// replacing a record means supplying its id separately.
        /// </summary>
        void PostSpecialEducationSettingDescriptor(RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor);
        ApiResponse<Object> PostSpecialEducationSettingDescriptorWithHttpInfo(RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor);
        void PutSpecialEducationSettingDescriptor(string id, RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSpecialEducationSettingDescriptorWithHttpInfo(string id, RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor, string ifMatch = null);
        /// <summary>
        /// None of the async members takes a CancellationToken, so a call that has started cannot
        /// be cancelled through this interface.
        /// </summary>
        System.Threading.Tasks.Task DeleteSpecialEducationSettingDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSpecialEducationSettingDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeletedResource>> DeletesSpecialEducationSettingDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesSpecialEducationSettingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexSpecialEducationSettingDescriptor>> GetSpecialEducationSettingDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationSettingDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexSpecialEducationSettingDescriptor>>> GetSpecialEducationSettingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationSettingDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSpecialEducationSettingDescriptor> GetSpecialEducationSettingDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSpecialEducationSettingDescriptor>> GetSpecialEducationSettingDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSpecialEducationSettingDescriptorAsync(RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSpecialEducationSettingDescriptorAsyncWithHttpInfo(RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor);
        System.Threading.Tasks.Task PutSpecialEducationSettingDescriptorAsync(string id, RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSpecialEducationSettingDescriptorAsyncWithHttpInfo(string id, RalvoBexSpecialEducationSettingDescriptor specialEducationSettingDescriptor, string ifMatch = null);
    }
}
