/*
 * Declares the client-side calls for a learning standard category descriptor resource, matching
 * the language use interface member for member apart from names and model types. The seven
 * operations are delete by id, the deletions list, the paged read, the single read, the key
 * changes list, post and put. Each appears as a blocking call, a blocking WithHttpInfo call
 * returning Client.ApiResponse, an Async call and an AsyncWithHttpInfo call, making 28 members.
 * Every optional argument is nullable and defaults to null. No state or call order is imposed by
 * the interface itself.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Descriptors;
using Client = MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Deriving from Client.IApiAccessor means any implementing class must also satisfy that
    /// interface's members.
    /// </summary>
    public interface ILearningStandardCategoryDescriptorsApi : Client.IApiAccessor
    {
        /// <summary>
        /// ifMatch defaults to null, so DeleteLearningStandardCategoryDescriptorById("x") passes
        /// only the id.
        /// </summary>
        void DeleteLearningStandardCategoryDescriptorById(string id, string ifMatch = default(string));
        Client.ApiResponse<Object> DeleteLearningStandardCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// minChangeVersion and maxChangeVersion are long? while offset and limit are int?, so a
        /// change version of 3,000,000,000 fits but an offset of that size does not, since int tops
        /// out at 2,147,483,647.
        /// </summary>
        List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete> DeletesLearningStandardCategoryDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        Client.ApiResponse<List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>> DeletesLearningStandardCategoryDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// totalCount is a bool?, a switch rather than a number; null leaves it unset. The category
        /// descriptor filter comes after totalCount and before snapshotIdentifier.
        /// </summary>
        List<RalvoBexLearningStandardCategoryDescriptor> GetLearningStandardCategoryDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? learningStandardCategoryDescriptorId = default(int?), string snapshotIdentifier = default(string));
        Client.ApiResponse<List<RalvoBexLearningStandardCategoryDescriptor>> GetLearningStandardCategoryDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? learningStandardCategoryDescriptorId = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Returns one model directly; the WithHttpInfo form below wraps the same type in
        /// ApiResponse.
        /// </summary>
        RalvoBexLearningStandardCategoryDescriptor GetLearningStandardCategoryDescriptorsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        Client.ApiResponse<RalvoBexLearningStandardCategoryDescriptor> GetLearningStandardCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Returns TrackedChanges key-change models, not category descriptor models, so its result
        /// cannot be used where the paged read's result is expected.
        /// </summary>
        List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange> KeyChangesLearningStandardCategoryDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        Client.ApiResponse<List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>> KeyChangesLearningStandardCategoryDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Post and Put return nothing in their plain forms; ApiResponse&lt;Object&gt; from the
        /// WithHttpInfo forms carries whatever the caller can inspect.
        /// </summary>
        void PostLearningStandardCategoryDescriptor(RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor);
        Client.ApiResponse<Object> PostLearningStandardCategoryDescriptorWithHttpInfo(RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor);
        /// <summary>
        /// The id and the body are separate arguments, so nothing in this signature ties one to the
        /// other.
        /// </summary>
        void PutLearningStandardCategoryDescriptor(string id, RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = default(string));
        Client.ApiResponse<Object> PutLearningStandardCategoryDescriptorWithHttpInfo(string id, RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = default(string));
        /// <summary>
        /// Returns a bare Task, so the caller's only result is completion or fault.
        /// </summary>
        Task DeleteLearningStandardCategoryDescriptorByIdAsync(string id, string ifMatch = default(string));
        Task<Client.ApiResponse<Object>> DeleteLearningStandardCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        Task<List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>> DeletesLearningStandardCategoryDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        Task<Client.ApiResponse<List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>>> DeletesLearningStandardCategoryDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// By position, GetLearningStandardCategoryDescriptorsAsync(0, 100) binds offset 0 and
        /// limit 100, leaving the rest null.
        /// </summary>
        Task<List<RalvoBexLearningStandardCategoryDescriptor>> GetLearningStandardCategoryDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? learningStandardCategoryDescriptorId = default(int?), string snapshotIdentifier = default(string));
        Task<Client.ApiResponse<List<RalvoBexLearningStandardCategoryDescriptor>>> GetLearningStandardCategoryDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? learningStandardCategoryDescriptorId = default(int?), string snapshotIdentifier = default(string));
        Task<RalvoBexLearningStandardCategoryDescriptor> GetLearningStandardCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        Task<Client.ApiResponse<RalvoBexLearningStandardCategoryDescriptor>> GetLearningStandardCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Mirrors the blocking key changes call in parameter order and defaults.
        /// </summary>
        Task<List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>> KeyChangesLearningStandardCategoryDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        Task<Client.ApiResponse<List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>>> KeyChangesLearningStandardCategoryDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        Task PostLearningStandardCategoryDescriptorAsync(RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor);
        Task<Client.ApiResponse<Object>> PostLearningStandardCategoryDescriptorAsyncWithHttpInfo(RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor);
        /// <summary>
        /// The async put keeps ifMatch last and optional, as in the blocking form.
        /// </summary>
        Task PutLearningStandardCategoryDescriptorAsync(string id, RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = default(string));
        Task<Client.ApiResponse<Object>> PutLearningStandardCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = default(string));
    }
}
