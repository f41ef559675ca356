/*
 * Declares the same seven-operation contract for financial collection descriptor records, each in
 * blocking and Task-based forms with and without the ApiResponse wrapper. It differs from its
 * sibling interfaces in the filtered list query, which accepts a single resource filter, an int?
 * descriptor id, alongside the shared paging and change-version arguments. As with the others, an
 * implementing class must provide every member, because none has a default body.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Adds no members beyond this list to IApiAccessor. Any class bound to this interface is
    /// therefore usable wherever an IApiAccessor is expected.
    /// </summary>
    public interface IFinancialCollectionDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The returned ApiResponse&lt;Object&gt; from the paired WithHttpInfo member is the only
        /// way to observe a result here, since this form is void.
        /// </summary>
        void DeleteFinancialCollectionDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteFinancialCollectionDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Change-version bounds are long?, while offset and limit are int?. Mixing them
        /// positionally can still compile when a literal fits both types, so named arguments are
        /// the dependable choice.
        /// </summary>
        List<TrackedChangesRalvoBexFinancialCollectionDescriptorDelete> DeletesFinancialCollectionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexFinancialCollectionDescriptorDelete>> DeletesFinancialCollectionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has seven optional parameters: offset, limit, minChangeVersion, maxChangeVersion,
        /// totalCount, financialCollectionDescriptorId and snapshotIdentifier. No string id filter
        /// is declared, so in this interface the string key appears only in the ById, delete and
        /// put members.
        /// </summary>
        List<RalvoBexFinancialCollectionDescriptor> GetFinancialCollectionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? financialCollectionDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexFinancialCollectionDescriptor>> GetFinancialCollectionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? financialCollectionDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch and snapshotIdentifier both default to null, so
        /// GetFinancialCollectionDescriptorsById("abc") is a valid call with id alone.
        /// </summary>
        RalvoBexFinancialCollectionDescriptor GetFinancialCollectionDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexFinancialCollectionDescriptor> GetFinancialCollectionDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange> KeyChangesFinancialCollectionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange>> KeyChangesFinancialCollectionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes no id, unlike Put below, which pairs a string id with the body and an
        /// optional ifMatch.
        /// </summary>
        void PostFinancialCollectionDescriptor(RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor);
        ApiResponse<Object> PostFinancialCollectionDescriptorWithHttpInfo(RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor);
        void PutFinancialCollectionDescriptor(string id, RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor, string ifMatch = null);
        ApiResponse<Object> PutFinancialCollectionDescriptorWithHttpInfo(string id, RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor, string ifMatch = null);
        /// <summary>
        /// Async counterparts follow in the same order and with the same defaults as the blocking
        /// members. Changing a parameter on one form without its mirror leaves the two call styles
        /// out of step for callers.
        /// </summary>
        Task DeleteFinancialCollectionDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteFinancialCollectionDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexFinancialCollectionDescriptorDelete>> DeletesFinancialCollectionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexFinancialCollectionDescriptorDelete>>> DeletesFinancialCollectionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexFinancialCollectionDescriptor>> GetFinancialCollectionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? financialCollectionDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexFinancialCollectionDescriptor>>> GetFinancialCollectionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? financialCollectionDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexFinancialCollectionDescriptor> GetFinancialCollectionDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexFinancialCollectionDescriptor>> GetFinancialCollectionDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange>> KeyChangesFinancialCollectionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a Task wrapping ApiResponse around the key-change list, combining both wrappers
        /// in one member.
        /// </summary>
        Task<ApiResponse<List<TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange>>> KeyChangesFinancialCollectionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostFinancialCollectionDescriptorAsync(RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor);
        Task<ApiResponse<Object>> PostFinancialCollectionDescriptorAsyncWithHttpInfo(RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor);
        Task PutFinancialCollectionDescriptorAsync(string id, RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutFinancialCollectionDescriptorAsyncWithHttpInfo(string id, RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor, string ifMatch = null);
    }
}
