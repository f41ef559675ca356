/*
 * Declares the client calls for financial collection descriptors: a paged list, a fetch by string
 * id, a send of a new descriptor, a replace by id, a delete by id, and two listings of tracked
 * deletions and key changes. Each of these seven operations appears four times: a blocking call
 * returning the payload, a blocking WithHttpInfo call returning an ApiResponse wrapper, and
 * Task-returning versions of both. The interface keeps no state and asks for no call order. Every
 * optional argument defaults to null, so a caller passes only what it needs.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so any implementer owes that contract as well. Sync and async forms
    /// have distinct names rather than being overloads, so a new operation means four new members
    /// that every implementer must add.
    /// </summary>
    public interface IFinancialCollectionDescriptorsApi : IApiAccessor
    {

        /// <summary>
        /// Nothing is returned, so a caller that wants the response wrapper has to use the
        /// WithHttpInfo form on the next member.
        /// </summary>
        void DeleteFinancialCollectionDescriptorById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteFinancialCollectionDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// All paging and change-version arguments are nullable, so leaving one null means that
        /// filter is not set. This signature does not check that offset or limit are non-negative,
        /// or that minChangeVersion is not above maxChangeVersion.
        /// </summary>
        List<TrackedChangesRalvoBexFinancialCollectionDescriptorDelete> DeletesFinancialCollectionDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexFinancialCollectionDescriptorDelete>> DeletesFinancialCollectionDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds financialCollectionDescriptorId, an int? that differs in type from the string id of
        /// the by-id calls. Because it sits before snapshotIdentifier, a positional caller who
        /// wants a snapshot must pass it too, even as null.
        /// </summary>
        List<RalvoBexFinancialCollectionDescriptor> GetFinancialCollectionDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? financialCollectionDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Default values declared on this interface are compiled into each call made through it.
        /// An implementing class that declares other defaults therefore does not change what those
        /// callers send, and editing a default here needs callers rebuilt.
        /// </summary>
        ApiResponse<List<RalvoBexFinancialCollectionDescriptor>> GetFinancialCollectionDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? financialCollectionDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes ifNoneMatch where the delete and put calls take ifMatch. It is the only by-id call
        /// that also accepts snapshotIdentifier.
        /// </summary>
        RalvoBexFinancialCollectionDescriptor GetFinancialCollectionDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexFinancialCollectionDescriptor> GetFinancialCollectionDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange> KeyChangesFinancialCollectionDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange>> KeyChangesFinancialCollectionDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes only the descriptor body, with no id argument and no precondition string, unlike
        /// the put call below.
        /// </summary>
        void PostFinancialCollectionDescriptor (RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor);

        ApiResponse<Object> PostFinancialCollectionDescriptorWithHttpInfo (RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor);

        /// <summary>
        /// The id is passed apart from the body, so this signature does not tie it to any field
        /// inside the descriptor.
        /// </summary>
        void PutFinancialCollectionDescriptor (string id, RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor, string ifMatch = null);

        ApiResponse<Object> PutFinancialCollectionDescriptorWithHttpInfo (string id, RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor, string ifMatch = null);
        /// <summary>
        /// Each Task form repeats its sync counterpart's arguments and defaults exactly. Operations
        /// with no payload return a non-generic Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteFinancialCollectionDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteFinancialCollectionDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexFinancialCollectionDescriptorDelete>> DeletesFinancialCollectionDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexFinancialCollectionDescriptorDelete>>> DeletesFinancialCollectionDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// No async member takes a CancellationToken, so a caller cannot cancel a pending call
        /// through this interface.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexFinancialCollectionDescriptor>> GetFinancialCollectionDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? financialCollectionDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexFinancialCollectionDescriptor>>> GetFinancialCollectionDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? financialCollectionDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexFinancialCollectionDescriptor> GetFinancialCollectionDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexFinancialCollectionDescriptor>> GetFinancialCollectionDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange>> KeyChangesFinancialCollectionDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange>>> KeyChangesFinancialCollectionDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostFinancialCollectionDescriptorAsync (RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostFinancialCollectionDescriptorAsyncWithHttpInfo (RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor);
        System.Threading.Tasks.Task PutFinancialCollectionDescriptorAsync (string id, RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutFinancialCollectionDescriptorAsyncWithHttpInfo (string id, RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor, string ifMatch = null);
    }
}
