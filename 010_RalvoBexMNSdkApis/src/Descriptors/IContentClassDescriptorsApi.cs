#pragma warning disable // Disable all warnings

using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>Represents a collection of functions to interact with the API endpoints</summary>
    public interface IContentClassDescriptorsApi : RalvoBex.MN.Sdk.Client.IApiAccessor
    {
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        void DeleteContentClassDescriptorById(string id, string ifMatch = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<object> DeleteContentClassDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>Identifies descriptors which have been deleted.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexContentClassDescriptorDelete> DeletesContentClassDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Identifies descriptors which have been deleted.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexContentClassDescriptorDelete>> DeletesContentClassDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Retrieves multiple descriptors. To select specific descriptors, specify their unique identifiers or natural keys as query parameters.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContentClassDescriptor> GetContentClassDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? contentClassDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>Retrieves multiple descriptors. To select specific descriptors, specify their unique identifiers or natural keys as query parameters.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContentClassDescriptor>> GetContentClassDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? contentClassDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContentClassDescriptor GetContentClassDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContentClassDescriptor> GetContentClassDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>Identifies descriptors for which one or more defining values that form their natural key (but not their unique identifier) have changed.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexContentClassDescriptorKeyChange> KeyChangesContentClassDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Identifies descriptors for which one or more defining values that form their natural key (but not their unique identifier) have changed.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexContentClassDescriptorKeyChange>> KeyChangesContentClassDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Creates a descriptor using the supplied representation, where the descriptor name is provided in the POST request body.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        void PostContentClassDescriptor(RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContentClassDescriptor contentClassDescriptor);
        /// <summary>Creates a descriptor using the supplied representation, where the descriptor name is provided in the POST request body.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<object> PostContentClassDescriptorWithHttpInfo(RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContentClassDescriptor contentClassDescriptor);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        void PutContentClassDescriptor(string id, RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContentClassDescriptor contentClassDescriptor, string ifMatch = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<object> PutContentClassDescriptorWithHttpInfo(string id, RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContentClassDescriptor contentClassDescriptor, string ifMatch = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteContentClassDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<object>> DeleteContentClassDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>Identifies descriptors which have been deleted.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexContentClassDescriptorDelete>> DeletesContentClassDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Identifies descriptors which have been deleted.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexContentClassDescriptorDelete>>> DeletesContentClassDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Retrieves multiple descriptors. To select specific descriptors, specify their unique identifiers or natural keys as query parameters.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContentClassDescriptor>> GetContentClassDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? contentClassDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>Retrieves multiple descriptors. To select specific descriptors, specify their unique identifiers or natural keys as query parameters.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContentClassDescriptor>>> GetContentClassDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? contentClassDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContentClassDescriptor> GetContentClassDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContentClassDescriptor>> GetContentClassDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>Identifies descriptors for which one or more defining values that form their natural key (but not their unique identifier) have changed.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexContentClassDescriptorKeyChange>> KeyChangesContentClassDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Identifies descriptors for which one or more defining values that form their natural key (but not their unique identifier) have changed.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexContentClassDescriptorKeyChange>>> KeyChangesContentClassDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Creates a descriptor using the supplied representation, where the descriptor name is provided in the POST request body.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostContentClassDescriptorAsync(RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContentClassDescriptor contentClassDescriptor);
        /// <summary>Creates a descriptor using the supplied representation, where the descriptor name is provided in the POST request body.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<object>> PostContentClassDescriptorAsyncWithHttpInfo(RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContentClassDescriptor contentClassDescriptor);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PutContentClassDescriptorAsync(string id, RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContentClassDescriptor contentClassDescriptor, string ifMatch = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<object>> PutContentClassDescriptorAsyncWithHttpInfo(string id, RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContentClassDescriptor contentClassDescriptor, string ifMatch = null);
    }
}

#pragma warning restore // Restore all warnings
