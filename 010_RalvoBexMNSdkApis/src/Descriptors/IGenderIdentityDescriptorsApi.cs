/*
 * Declares the client-side contract for the gender identity descriptor resource, whose model and
 * change records use the Mn prefix. Its 28 methods cover seven operations, each in four forms:
 * synchronous or Task-based, and returning the payload alone or inside Client.ApiResponse. The
 * contract holds no shared state and imposes no call order, and every optional argument defaults
 * to null.
 */
namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Extends the fully qualified IApiAccessor, while the types below are written as relative
    /// Client. and Models. names. C# resolves those by searching outward from
    /// RalvoBex.MN.Sdk.Apis.Descriptors, so a namespace or type named Client or Models declared
    /// nearer in would capture them.
    /// </summary>
    public interface IGenderIdentityDescriptorsApi : RalvoBex.MN.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Both parameters are strings, so only their order tells id from ifMatch in a positional
        /// call. When omitted, ifMatch is null.
        /// </summary>
        void DeleteGenderIdentityDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The object type argument reflects the absent payload of the void delete above.
        /// </summary>
        Client.ApiResponse<object> DeleteGenderIdentityDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Calling with no arguments passes null for all six parameters. Note that null totalCount
        /// differs from false, because the parameter is bool?.
        /// </summary>
        System.Collections.Generic.List<Models.Descriptors.TrackedChangesMnGenderIdentityDescriptorDelete> DeletesGenderIdentityDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        Client.ApiResponse<System.Collections.Generic.List<Models.Descriptors.TrackedChangesMnGenderIdentityDescriptorDelete>> DeletesGenderIdentityDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// genderIdentityDescriptorId is int?, whereas the id taken by the by-id methods is a
        /// string. It sits sixth, so snapshotIdentifier moves to the seventh position here.
        /// </summary>
        System.Collections.Generic.List<Models.Descriptors.MnGenderIdentityDescriptor> GetGenderIdentityDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? genderIdentityDescriptorId = default, string snapshotIdentifier = null);
        Client.ApiResponse<System.Collections.Generic.List<Models.Descriptors.MnGenderIdentityDescriptor>> GetGenderIdentityDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? genderIdentityDescriptorId = default, string snapshotIdentifier = null);
        /// <summary>
        /// Returns MnGenderIdentityDescriptor, the same type Post and Put accept. ifNoneMatch
        /// precedes snapshotIdentifier, and both default to null.
        /// </summary>
        Models.Descriptors.MnGenderIdentityDescriptor GetGenderIdentityDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Client.ApiResponse<Models.Descriptors.MnGenderIdentityDescriptor> GetGenderIdentityDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Its parameters match DeletesGenderIdentityDescriptors exactly; only the KeyChange
        /// element type of the result differs.
        /// </summary>
        System.Collections.Generic.List<Models.Descriptors.TrackedChangesMnGenderIdentityDescriptorKeyChange> KeyChangesGenderIdentityDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        Client.ApiResponse<System.Collections.Generic.List<Models.Descriptors.TrackedChangesMnGenderIdentityDescriptorKeyChange>> KeyChangesGenderIdentityDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the model and nothing else.
        /// </summary>
        void PostGenderIdentityDescriptor(Models.Descriptors.MnGenderIdentityDescriptor genderIdentityDescriptor);
        Client.ApiResponse<object> PostGenderIdentityDescriptorWithHttpInfo(Models.Descriptors.MnGenderIdentityDescriptor genderIdentityDescriptor);
        /// <summary>
        /// Replace takes the id apart from the model, plus an optional ifMatch.
        /// </summary>
        void PutGenderIdentityDescriptor(string id, Models.Descriptors.MnGenderIdentityDescriptor genderIdentityDescriptor, string ifMatch = null);
        Client.ApiResponse<object> PutGenderIdentityDescriptorWithHttpInfo(string id, Models.Descriptors.MnGenderIdentityDescriptor genderIdentityDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-based block repeats each synchronous member with identical parameters and
        /// defaults, and only the return type changes.
        /// </summary>
        System.Threading.Tasks.Task DeleteGenderIdentityDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<Client.ApiResponse<object>> DeleteGenderIdentityDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<Models.Descriptors.TrackedChangesMnGenderIdentityDescriptorDelete>> DeletesGenderIdentityDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<System.Collections.Generic.List<Models.Descriptors.TrackedChangesMnGenderIdentityDescriptorDelete>>> DeletesGenderIdentityDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting it gives the same list the synchronous GetGenderIdentityDescriptors returns,
        /// with the same positional layout.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<Models.Descriptors.MnGenderIdentityDescriptor>> GetGenderIdentityDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? genderIdentityDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<System.Collections.Generic.List<Models.Descriptors.MnGenderIdentityDescriptor>>> GetGenderIdentityDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? genderIdentityDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Models.Descriptors.MnGenderIdentityDescriptor> GetGenderIdentityDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<Models.Descriptors.MnGenderIdentityDescriptor>> GetGenderIdentityDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<Models.Descriptors.TrackedChangesMnGenderIdentityDescriptorKeyChange>> KeyChangesGenderIdentityDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<System.Collections.Generic.List<Models.Descriptors.TrackedChangesMnGenderIdentityDescriptorKeyChange>>> KeyChangesGenderIdentityDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a bare Task; the AsyncWithHttpInfo overload next to it is the one that exposes
        /// an ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task PostGenderIdentityDescriptorAsync(Models.Descriptors.MnGenderIdentityDescriptor genderIdentityDescriptor);
        System.Threading.Tasks.Task<Client.ApiResponse<object>> PostGenderIdentityDescriptorAsyncWithHttpInfo(Models.Descriptors.MnGenderIdentityDescriptor genderIdentityDescriptor);
        /// <summary>
        /// Keeps the synchronous order of id, model and optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutGenderIdentityDescriptorAsync(string id, Models.Descriptors.MnGenderIdentityDescriptor genderIdentityDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<Client.ApiResponse<object>> PutGenderIdentityDescriptorAsyncWithHttpInfo(string id, Models.Descriptors.MnGenderIdentityDescriptor genderIdentityDescriptor, string ifMatch = null);
    }
}
