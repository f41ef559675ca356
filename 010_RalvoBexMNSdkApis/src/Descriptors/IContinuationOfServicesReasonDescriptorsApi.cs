#pragma warning disable // Disable all warnings

using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>Represents a collection of functions to interact with the API endpoints</summary>
    public interface IContinuationOfServicesReasonDescriptorsApi : RalvoBex.MN.Sdk.Client.IApiAccessor
    {
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        void DeleteContinuationOfServicesReasonDescriptorById(string id, string ifMatch = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<object> DeleteContinuationOfServicesReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>Identifies descriptors which have been deleted.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorDelete> DeletesContinuationOfServicesReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Identifies descriptors which have been deleted.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorDelete>> DeletesContinuationOfServicesReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Retrieves multiple descriptors. To select specific descriptors, specify their unique identifiers or natural keys as query parameters.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContinuationOfServicesReasonDescriptor> GetContinuationOfServicesReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? continuationOfServicesReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>Retrieves multiple descriptors. To select specific descriptors, specify their unique identifiers or natural keys as query parameters.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContinuationOfServicesReasonDescriptor>> GetContinuationOfServicesReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? continuationOfServicesReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContinuationOfServicesReasonDescriptor GetContinuationOfServicesReasonDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContinuationOfServicesReasonDescriptor> GetContinuationOfServicesReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>Identifies descriptors for which one or more defining values that form their natural key (but not their unique identifier) have changed.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorKeyChange> KeyChangesContinuationOfServicesReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Identifies descriptors for which one or more defining values that form their natural key (but not their unique identifier) have changed.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorKeyChange>> KeyChangesContinuationOfServicesReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Creates a descriptor using the supplied representation, where the descriptor name is provided in the POST request body.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        void PostContinuationOfServicesReasonDescriptor(RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor);
        /// <summary>Creates a descriptor using the supplied representation, where the descriptor name is provided in the POST request body.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<object> PostContinuationOfServicesReasonDescriptorWithHttpInfo(RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        void PutContinuationOfServicesReasonDescriptor(string id, RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor, string ifMatch = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<object> PutContinuationOfServicesReasonDescriptorWithHttpInfo(string id, RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor, string ifMatch = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteContinuationOfServicesReasonDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<object>> DeleteContinuationOfServicesReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>Identifies descriptors which have been deleted.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorDelete>> DeletesContinuationOfServicesReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Identifies descriptors which have been deleted.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorDelete>>> DeletesContinuationOfServicesReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Retrieves multiple descriptors. To select specific descriptors, specify their unique identifiers or natural keys as query parameters.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContinuationOfServicesReasonDescriptor>> GetContinuationOfServicesReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? continuationOfServicesReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>Retrieves multiple descriptors. To select specific descriptors, specify their unique identifiers or natural keys as query parameters.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContinuationOfServicesReasonDescriptor>>> GetContinuationOfServicesReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? continuationOfServicesReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContinuationOfServicesReasonDescriptor> GetContinuationOfServicesReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContinuationOfServicesReasonDescriptor>> GetContinuationOfServicesReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>Identifies descriptors for which one or more defining values that form their natural key (but not their unique identifier) have changed.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorKeyChange>> KeyChangesContinuationOfServicesReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Identifies descriptors for which one or more defining values that form their natural key (but not their unique identifier) have changed.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorKeyChange>>> KeyChangesContinuationOfServicesReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Creates a descriptor using the supplied representation, where the descriptor name is provided in the POST request body.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostContinuationOfServicesReasonDescriptorAsync(RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor);
        /// <summary>Creates a descriptor using the supplied representation, where the descriptor name is provided in the POST request body.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<object>> PostContinuationOfServicesReasonDescriptorAsyncWithHttpInfo(RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PutContinuationOfServicesReasonDescriptorAsync(string id, RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor, string ifMatch = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<object>> PutContinuationOfServicesReasonDescriptorAsyncWithHttpInfo(string id, RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor, string ifMatch = null);
    }
}

#pragma warning restore // Restore all warnings
