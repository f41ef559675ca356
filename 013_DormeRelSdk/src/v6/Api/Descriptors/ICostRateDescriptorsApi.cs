/*
 * Declares what a client for RalvoBexCostRateDescriptor records must offer: read one record by
 * string id or a filtered list, send one to create it or to replace the record at an id, remove
 * one by id, and read lists of TrackedChanges delete and key-change entries. Each operation comes
 * in four forms. It can be synchronous or return a Task, and it can hand back just the body or,
 * through the WithHttpInfo form, an ApiResponse wrapper. Every parameter other than an id or a
 * descriptor is nullable or a string with a null default, so callers pass only what they need.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using Polly;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models;
using DormeRel.Sdk.v6.Models.Descriptors;

namespace DormeRel.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// A class implementing this must provide all twenty-eight members below as well as those of
    /// IApiAccessor, so adding a member here breaks every implementer and hand-written test double
    /// until each one adds it.
    /// </summary>
    public interface ICostRateDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing; the WithHttpInfo form next to it is the one that hands back an
        /// ApiResponse.
        /// </summary>
        void DeleteCostRateDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteCostRateDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Shares its six optional filters with the KeyChanges read. Since all of them default to
        /// null, name the arguments, for example DeletesCostRateDescriptors(limit: 100), so a value
        /// never lands in the wrong slot.
        /// </summary>
        List<TrackedChangesRalvoBexCostRateDescriptorDelete> DeletesCostRateDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCostRateDescriptorDelete>> DeletesCostRateDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds costRateDescriptorId before snapshotIdentifier, so the sixth positional argument is
        /// an int? here but a string in the Deletes and KeyChanges reads. The filter id is int?
        /// while the ById methods take a string id.
        /// </summary>
        List<RalvoBexCostRateDescriptor> GetCostRateDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? costRateDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCostRateDescriptor>> GetCostRateDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? costRateDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a bare RalvoBexCostRateDescriptor; a caller that needs the ApiResponse around it
        /// should use GetCostRateDescriptorsByIdWithHttpInfo.
        /// </summary>
        RalvoBexCostRateDescriptor GetCostRateDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCostRateDescriptor> GetCostRateDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexCostRateDescriptorKeyChange> KeyChangesCostRateDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCostRateDescriptorKeyChange>> KeyChangesCostRateDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the descriptor, with no id or ifMatch, unlike PutCostRateDescriptor below,
        /// which takes both an id and the descriptor.
        /// </summary>
        void PostCostRateDescriptor(RalvoBexCostRateDescriptor costRateDescriptor);
        ApiResponse<Object> PostCostRateDescriptorWithHttpInfo(RalvoBexCostRateDescriptor costRateDescriptor);
        void PutCostRateDescriptor(string id, RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCostRateDescriptorWithHttpInfo(string id, RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);
        /// <summary>
        /// The Async forms mirror the synchronous ones one for one, with the same parameters and
        /// defaults, returning Task or Task&lt;T&gt; in place of void or T; change both halves
        /// together.
        /// </summary>
        System.Threading.Tasks.Task DeleteCostRateDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCostRateDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCostRateDescriptorDelete>> DeletesCostRateDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCostRateDescriptorDelete>>> DeletesCostRateDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexCostRateDescriptor>> GetCostRateDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? costRateDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCostRateDescriptor>>> GetCostRateDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? costRateDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexCostRateDescriptor> GetCostRateDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCostRateDescriptor>> GetCostRateDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCostRateDescriptorKeyChange>> KeyChangesCostRateDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCostRateDescriptorKeyChange>>> KeyChangesCostRateDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCostRateDescriptorAsync(RalvoBexCostRateDescriptor costRateDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCostRateDescriptorAsyncWithHttpInfo(RalvoBexCostRateDescriptor costRateDescriptor);
        System.Threading.Tasks.Task PutCostRateDescriptorAsync(string id, RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCostRateDescriptorAsyncWithHttpInfo(string id, RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);
    }
}
