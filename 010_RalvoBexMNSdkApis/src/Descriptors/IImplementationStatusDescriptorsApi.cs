/*
 * Declares the client contract for one descriptor resource as seven operations, each offered in
 * four forms that differ only in return shape and timing. The plain synchronous form returns the
 * payload or nothing, and the WithHttpInfo form wraps the same payload in ApiResponse<T>. The two
 * Async forms return those same shapes inside a Task. Every optional parameter defaults to null,
 * so a caller passes only the arguments it needs.
 */
using RalvoBex.MN.Sdk.Client;
using System.Collections.Generic;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementing class must satisfy that contract too. Its 28
    /// members are 7 operations times 4 variants, and a new operation needs all four forms to keep
    /// the set parallel.
    /// </summary>
    public interface IImplementationStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removes one record addressed by its string id and returns nothing, so a caller that
        /// needs the response status must use a WithHttpInfo variant instead.
        /// </summary>
        void DeleteImplementationStatusDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;object&gt; because a delete has no typed body to hand back.
        /// </summary>
        ApiResponse<object> DeleteImplementationStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists tracked delete records rather than live descriptors. Offset and limit are int?,
        /// while the change-version bounds are long?, so a bound such as 3000000000, which is above
        /// int.MaxValue (2147483647), still fits.
        /// </summary>
        List<Models.Descriptors.TrackedChangesMnImplementationStatusDescriptorDelete> DeletesImplementationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.TrackedChangesMnImplementationStatusDescriptorDelete>> DeletesImplementationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads the live list and adds implementationStatusDescriptorId, an int? filter. That
        /// filter has a different type from the string id taken by the by-id, Put and Delete
        /// methods.
        /// </summary>
        List<Models.Descriptors.MnImplementationStatusDescriptor> GetImplementationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? implementationStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.MnImplementationStatusDescriptor>> GetImplementationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? implementationStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Both optional arguments default to null, so GetImplementationStatusDescriptorsById(id)
        /// alone is a complete call.
        /// </summary>
        Models.Descriptors.MnImplementationStatusDescriptor GetImplementationStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<Models.Descriptors.MnImplementationStatusDescriptor> GetImplementationStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six parameters in the same order as the Deletes list, so paging code
        /// written for one fits the other once the method and element type are swapped.
        /// </summary>
        List<Models.Descriptors.TrackedChangesMnImplementationStatusDescriptorKeyChange> KeyChangesImplementationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.TrackedChangesMnImplementationStatusDescriptorKeyChange>> KeyChangesImplementationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the model, with no id and no ifMatch, and returns void, so the
        /// outcome is visible only through the WithHttpInfo forms.
        /// </summary>
        void PostImplementationStatusDescriptor(Models.Descriptors.MnImplementationStatusDescriptor implementationStatusDescriptor);
        ApiResponse<object> PostImplementationStatusDescriptorWithHttpInfo(Models.Descriptors.MnImplementationStatusDescriptor implementationStatusDescriptor);
        /// <summary>
        /// Needs the string id and the full model as separate arguments, so the two are supplied
        /// independently. ifMatch is the only optional argument.
        /// </summary>
        void PutImplementationStatusDescriptor(string id, Models.Descriptors.MnImplementationStatusDescriptor implementationStatusDescriptor, string ifMatch = null);
        ApiResponse<object> PutImplementationStatusDescriptorWithHttpInfo(string id, Models.Descriptors.MnImplementationStatusDescriptor implementationStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each synchronous member has an Async twin with identical parameters. A
        /// void result becomes a non-generic Task, and any other result becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteImplementationStatusDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteImplementationStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.TrackedChangesMnImplementationStatusDescriptorDelete>> DeletesImplementationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<Models.Descriptors.TrackedChangesMnImplementationStatusDescriptorDelete>>> DeletesImplementationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.MnImplementationStatusDescriptor>> GetImplementationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? implementationStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<Models.Descriptors.MnImplementationStatusDescriptor>>> GetImplementationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? implementationStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Models.Descriptors.MnImplementationStatusDescriptor> GetImplementationStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<Models.Descriptors.MnImplementationStatusDescriptor>> GetImplementationStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.TrackedChangesMnImplementationStatusDescriptorKeyChange>> KeyChangesImplementationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<Models.Descriptors.TrackedChangesMnImplementationStatusDescriptorKeyChange>>> KeyChangesImplementationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostImplementationStatusDescriptorAsync(Models.Descriptors.MnImplementationStatusDescriptor implementationStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostImplementationStatusDescriptorAsyncWithHttpInfo(Models.Descriptors.MnImplementationStatusDescriptor implementationStatusDescriptor);
        System.Threading.Tasks.Task PutImplementationStatusDescriptorAsync(string id, Models.Descriptors.MnImplementationStatusDescriptor implementationStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutImplementationStatusDescriptorAsyncWithHttpInfo(string id, Models.Descriptors.MnImplementationStatusDescriptor implementationStatusDescriptor, string ifMatch = null);
    }
}
