/*
 * Declares the client-side contract for cost rate descriptor records as an interface built on
 * IApiAccessor. It exposes seven operations: delete by id, list delete entries, list records, get
 * by id, list key changes, post, and put. Each operation comes as a direct call, a WithHttpInfo
 * call returning ApiResponse, and async Task equivalents of both that keep the same parameters.
 * Nothing in the shown code fixes an order between these calls or any state they share.
 */
namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    using System;
    using System.Collections.Generic;
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.v6.Models.Descriptors;

    /// <summary>
    /// All 28 members below, together with IApiAccessor's members, must be implemented by any class
    /// claiming this interface.
    /// </summary>
    public interface ICostRateDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// A string id is mandatory, while ifMatch may be omitted and is then null. The call
        /// returns nothing.
        /// </summary>
        void DeleteCostRateDescriptorById(string id, string ifMatch = null);
        
        ApiResponse<Object> DeleteCostRateDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// All six arguments are optional nullable values defaulting to null, not zero. The list
        /// elements are TrackedChangesRalvoBexCostRateDescriptorDelete records.
        /// </summary>
        List<TrackedChangesRalvoBexCostRateDescriptorDelete> DeletesCostRateDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexCostRateDescriptorDelete>> DeletesCostRateDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        /// <summary>
        /// Beyond the shared paging and change-version filters, this accepts costRateDescriptorId
        /// as an int?, whereas the by-id call below keys on a string id.
        /// </summary>
        List<RalvoBexCostRateDescriptor> GetCostRateDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? costRateDescriptorId = default, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexCostRateDescriptor>> GetCostRateDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? costRateDescriptorId = default, string snapshotIdentifier = null);
        
        /// <summary>
        /// Returns one RalvoBexCostRateDescriptor. ifNoneMatch and snapshotIdentifier are optional
        /// and null by default.
        /// </summary>
        RalvoBexCostRateDescriptor GetCostRateDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        ApiResponse<RalvoBexCostRateDescriptor> GetCostRateDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes the identical parameter list used by DeletesCostRateDescriptors and returns
        /// KeyChange entries instead.
        /// </summary>
        List<TrackedChangesRalvoBexCostRateDescriptorKeyChange> KeyChangesCostRateDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexCostRateDescriptorKeyChange>> KeyChangesCostRateDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        /// <summary>
        /// The post call carries no id or ifMatch, only the record.
        /// </summary>
        void PostCostRateDescriptor(RalvoBexCostRateDescriptor costRateDescriptor);

        ApiResponse<Object> PostCostRateDescriptorWithHttpInfo(RalvoBexCostRateDescriptor costRateDescriptor);

        /// <summary>
        /// The put call pairs a string id with the record, and ifMatch may be left out.
        /// </summary>
        void PutCostRateDescriptor(string id, RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);

        ApiResponse<Object> PutCostRateDescriptorWithHttpInfo(string id, RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);

        /// <summary>
        /// The async forms copy the synchronous signatures; a non-generic Task replaces each void
        /// result.
        /// </summary>
        System.Threading.Tasks.Task DeleteCostRateDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCostRateDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCostRateDescriptorDelete>> DeletesCostRateDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCostRateDescriptorDelete>>> DeletesCostRateDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<RalvoBexCostRateDescriptor>> GetCostRateDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? costRateDescriptorId = default, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCostRateDescriptor>>> GetCostRateDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? costRateDescriptorId = default, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexCostRateDescriptor> GetCostRateDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexCostRateDescriptor>> GetCostRateDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCostRateDescriptorKeyChange>> KeyChangesCostRateDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCostRateDescriptorKeyChange>>> KeyChangesCostRateDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        /// <summary>
        /// The async post again takes only the record.
        /// </summary>
        System.Threading.Tasks.Task PostCostRateDescriptorAsync(RalvoBexCostRateDescriptor costRateDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostCostRateDescriptorAsyncWithHttpInfo(RalvoBexCostRateDescriptor costRateDescriptor);

        /// <summary>
        /// The async put keeps the same parameter order: id, record, then optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutCostRateDescriptorAsync(string id, RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutCostRateDescriptorAsyncWithHttpInfo(string id, RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);
    }
}
