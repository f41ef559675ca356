#pragma warning disable // Disable all warnings

using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>Represents a collection of functions to interact with the API endpoints</summary>
    public interface ICostRateDescriptorsApi : RalvoBex.MN.Sdk.Client.IApiAccessor
    {
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        void DeleteCostRateDescriptorById(string id, string ifMatch = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<object> DeleteCostRateDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>Identifies descriptors which have been deleted.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexCostRateDescriptorDelete> DeletesCostRateDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Identifies descriptors which have been deleted.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexCostRateDescriptorDelete>> DeletesCostRateDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Retrieves multiple descriptors. To select specific descriptors, specify their unique identifiers or natural keys as query parameters.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexCostRateDescriptor> GetCostRateDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? costRateDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>Retrieves multiple descriptors. To select specific descriptors, specify their unique identifiers or natural keys as query parameters.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexCostRateDescriptor>> GetCostRateDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? costRateDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexCostRateDescriptor GetCostRateDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexCostRateDescriptor> GetCostRateDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>Identifies descriptors for which one or more defining values that form their natural key (but not their unique identifier) have changed.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexCostRateDescriptorKeyChange> KeyChangesCostRateDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Identifies descriptors for which one or more defining values that form their natural key (but not their unique identifier) have changed.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexCostRateDescriptorKeyChange>> KeyChangesCostRateDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Creates a descriptor using the supplied representation, where the descriptor name is provided in the POST request body.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        void PostCostRateDescriptor(RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexCostRateDescriptor costRateDescriptor);
        /// <summary>Creates a descriptor using the supplied representation, where the descriptor name is provided in the POST request body.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<object> PostCostRateDescriptorWithHttpInfo(RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexCostRateDescriptor costRateDescriptor);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        void PutCostRateDescriptor(string id, RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        RalvoBex.MN.Sdk.Client.ApiResponse<object> PutCostRateDescriptorWithHttpInfo(string id, RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteCostRateDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<object>> DeleteCostRateDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>Identifies descriptors which have been deleted.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexCostRateDescriptorDelete>> DeletesCostRateDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Identifies descriptors which have been deleted.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexCostRateDescriptorDelete>>> DeletesCostRateDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Retrieves multiple descriptors. To select specific descriptors, specify their unique identifiers or natural keys as query parameters.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexCostRateDescriptor>> GetCostRateDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? costRateDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>Retrieves multiple descriptors. To select specific descriptors, specify their unique identifiers or natural keys as query parameters.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexCostRateDescriptor>>> GetCostRateDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? costRateDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexCostRateDescriptor> GetCostRateDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexCostRateDescriptor>> GetCostRateDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>Identifies descriptors for which one or more defining values that form their natural key (but not their unique identifier) have changed.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexCostRateDescriptorKeyChange>> KeyChangesCostRateDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Identifies descriptors for which one or more defining values that form their natural key (but not their unique identifier) have changed.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexCostRateDescriptorKeyChange>>> KeyChangesCostRateDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>Creates a descriptor using the supplied representation, where the descriptor name is provided in the POST request body.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostCostRateDescriptorAsync(RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexCostRateDescriptor costRateDescriptor);
        /// <summary>Creates a descriptor using the supplied representation, where the descriptor name is provided in the POST request body.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<object>> PostCostRateDescriptorAsyncWithHttpInfo(RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexCostRateDescriptor costRateDescriptor);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PutCostRateDescriptorAsync(string id, RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);
        /// <summary>A specific descriptor identified by its unique identifier (id).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<object>> PutCostRateDescriptorAsyncWithHttpInfo(string id, RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);
    }
}

#pragma warning restore // Restore all warnings
