/*
 * Declares the full blocking and asynchronous contract for one descriptor resource as twenty-eight
 * members over IApiAccessor: seven operations, each in four shapes. Unlike the sibling interfaces
 * in this namespace, its model and change-record types carry the Mn prefix rather than RalvoBex.
 * The spelling of the response type argument also varies: it is object on some members and Object
 * on others. Both name System.Object, so implementers see a single type. Default values declared
 * here apply only to calls made through the interface type; a call through the implementing class
 * uses that class's own defaults.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// The operations of BullyingHarassmentTypeDescriptorsApi (declared by the class, which implements this interface).
    /// </summary>
    public interface IBullyingHarassmentTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a string id and an optional ifMatch. The single-item read takes ifNoneMatch
        /// instead, so the two must not be swapped when forwarding arguments.
        /// </summary>
        void DeleteBullyingHarassmentTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// ApiResponse&lt;object&gt; here and ApiResponse&lt;Object&gt; on the async twin are the
        /// same type, because object is the C# keyword for System.Object.
        /// </summary>
        ApiResponse<object> DeleteBullyingHarassmentTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Fully qualifies System.Threading.Tasks.Task. No CancellationToken is accepted, so
        /// callers cannot cancel through this contract.
        /// </summary>
        System.Threading.Tasks.Task DeleteBullyingHarassmentTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteBullyingHarassmentTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of the Mn-prefixed delete change type. All six arguments are nullable:
        /// offset and limit as int?, the two version bounds as long?, totalCount as bool?, and
        /// snapshotIdentifier as string.
        /// </summary>
        List<TrackedChangesMnBullyingHarassmentTypeDescriptorDelete> DeletesBullyingHarassmentTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesMnBullyingHarassmentTypeDescriptorDelete>> DeletesBullyingHarassmentTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The Async shape keeps the same argument list, so moving a caller between blocking and
        /// async needs no argument changes.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesMnBullyingHarassmentTypeDescriptorDelete>> DeletesBullyingHarassmentTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnBullyingHarassmentTypeDescriptorDelete>>> DeletesBullyingHarassmentTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Inserts bullyingHarassmentTypeDescriptorId as an int? in sixth position. Positional
        /// calls shaped for the deletes or key-changes queries do not line up here, and
        /// snapshotIdentifier should be passed by name.
        /// </summary>
        List<MnBullyingHarassmentTypeDescriptor> GetBullyingHarassmentTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? bullyingHarassmentTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<MnBullyingHarassmentTypeDescriptor>> GetBullyingHarassmentTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? bullyingHarassmentTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<MnBullyingHarassmentTypeDescriptor>> GetBullyingHarassmentTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? bullyingHarassmentTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<MnBullyingHarassmentTypeDescriptor>>> GetBullyingHarassmentTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? bullyingHarassmentTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up one item by string id, with optional ifNoneMatch and snapshotIdentifier, and
        /// returns the model rather than a list.
        /// </summary>
        MnBullyingHarassmentTypeDescriptor GetBullyingHarassmentTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<MnBullyingHarassmentTypeDescriptor> GetBullyingHarassmentTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MnBullyingHarassmentTypeDescriptor> GetBullyingHarassmentTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<MnBullyingHarassmentTypeDescriptor>> GetBullyingHarassmentTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its full argument list and types with the deletes query and differs only in the
        /// element type of the returned list.
        /// </summary>
        List<TrackedChangesMnBullyingHarassmentTypeDescriptorKeyChange> KeyChangesBullyingHarassmentTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesMnBullyingHarassmentTypeDescriptorKeyChange>> KeyChangesBullyingHarassmentTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnBullyingHarassmentTypeDescriptorKeyChange>> KeyChangesBullyingHarassmentTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnBullyingHarassmentTypeDescriptorKeyChange>>> KeyChangesBullyingHarassmentTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The plain shape takes only the model and returns nothing; the WithHttpInfo shape below
        /// returns ApiResponse&lt;object&gt; for callers that need the reply.
        /// </summary>
        void PostBullyingHarassmentTypeDescriptor(MnBullyingHarassmentTypeDescriptor bullyingHarassmentTypeDescriptor);
        ApiResponse<object> PostBullyingHarassmentTypeDescriptorWithHttpInfo(MnBullyingHarassmentTypeDescriptor bullyingHarassmentTypeDescriptor);
        System.Threading.Tasks.Task PostBullyingHarassmentTypeDescriptorAsync(MnBullyingHarassmentTypeDescriptor bullyingHarassmentTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostBullyingHarassmentTypeDescriptorAsyncWithHttpInfo(MnBullyingHarassmentTypeDescriptor bullyingHarassmentTypeDescriptor);
        /// <summary>
        /// Takes id before the model and ifMatch last; ifMatch is the only argument that may be
        /// left out.
        /// </summary>
        void PutBullyingHarassmentTypeDescriptor(string id, MnBullyingHarassmentTypeDescriptor bullyingHarassmentTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutBullyingHarassmentTypeDescriptorWithHttpInfo(string id, MnBullyingHarassmentTypeDescriptor bullyingHarassmentTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutBullyingHarassmentTypeDescriptorAsync(string id, MnBullyingHarassmentTypeDescriptor bullyingHarassmentTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutBullyingHarassmentTypeDescriptorAsyncWithHttpInfo(string id, MnBullyingHarassmentTypeDescriptor bullyingHarassmentTypeDescriptor, string ifMatch = null);
    }
}
