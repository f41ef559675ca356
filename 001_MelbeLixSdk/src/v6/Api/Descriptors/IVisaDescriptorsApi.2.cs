/*
 * Declares the client calls for visa descriptor records, with no implementation: posting a record,
 * putting or deleting one by id, fetching a list or a single record, and reading the deletion and
 * key-change feeds. Each of these seven operations appears four times: a synchronous call, a
 * WithHttpInfo form that wraps the same result in ApiResponse, and a Task-returning version of
 * each, 28 members in all. Every optional argument is nullable with a null default, so a caller
 * passes by name only the ones it needs. The interface extends IApiAccessor and takes its models
 * from the Descriptors namespace.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors {
        /// <summary>
        /// Represents a collection of functions to interact with the visa descriptor endpoints
        /// </summary>
        public interface IVisaDescriptorsApi : IApiAccessor {
            /// <summary>
            /// Takes the record's string id and an optional ifMatch; it returns nothing, so a
            /// caller that needs the response has to use the WithHttpInfo form below.
            /// </summary>
            void DeleteVisaDescriptorById(string id, string ifMatch = null);

            /// <summary>
            /// Same arguments as DeleteVisaDescriptorById; the type argument is object because the
            /// plain call returns void and has no typed result to carry.
            /// </summary>
            ApiResponse<object> DeleteVisaDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

            /// <summary>
            /// DeletesVisaDescriptors lists tracked deletions as
            /// TrackedChangesRalvoBexVisaDescriptorDelete records. It removes nothing;
            /// DeleteVisaDescriptorById is the call that deletes.
            /// </summary>
            List<TrackedChangesRalvoBexVisaDescriptorDelete> DeletesVisaDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            /// <summary>
            /// Wraps the same deletion list in an ApiResponse; its six parameters match the plain
            /// DeletesVisaDescriptors one for one, defaults included.
            /// </summary>
            ApiResponse<List<TrackedChangesRalvoBexVisaDescriptorDelete>> DeletesVisaDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            /// <summary>
            /// Offset and limit are int?, while the change-version bounds are long?;
            /// visaDescriptorId is an int? filter, unlike the string id that the ById calls take.
            /// </summary>
            List<RalvoBexVisaDescriptor> GetVisaDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? visaDescriptorId = null, string snapshotIdentifier = null);

            ApiResponse<List<RalvoBexVisaDescriptor>> GetVisaDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? visaDescriptorId = null, string snapshotIdentifier = null);

            /// <summary>
            /// Both extra arguments are optional; this read takes ifNoneMatch where the delete and
            /// put calls take ifMatch.
            /// </summary>
            RalvoBexVisaDescriptor GetVisaDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

            ApiResponse<RalvoBexVisaDescriptor> GetVisaDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

            /// <summary>
            /// The parameter list is the same as that of DeletesVisaDescriptors, so one set of
            /// paging and version values can be passed to both feeds.
            /// </summary>
            List<TrackedChangesRalvoBexVisaDescriptorKeyChange> KeyChangesVisaDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            ApiResponse<List<TrackedChangesRalvoBexVisaDescriptorKeyChange>> KeyChangesVisaDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            /// <summary>
            /// Takes only the model, with no id and no ifMatch; PutVisaDescriptor is the call that
            /// names its target id apart from the body.
            /// </summary>
            void PostVisaDescriptor(RalvoBexVisaDescriptor visaDescriptor);

            ApiResponse<object> PostVisaDescriptorWithHttpInfo(RalvoBexVisaDescriptor visaDescriptor);

            /// <summary>
            /// The id and the model are required; ifMatch may be left out.
            /// </summary>
            void PutVisaDescriptor(string id, RalvoBexVisaDescriptor visaDescriptor, string ifMatch = null);

            ApiResponse<object> PutVisaDescriptorWithHttpInfo(string id, RalvoBexVisaDescriptor visaDescriptor, string ifMatch = null);

            /// <summary>
            /// The async members repeat the synchronous ones in the same order with the same
            /// parameters and defaults; void calls become Task and typed ones become Task&lt;T&gt;.
            /// </summary>
            Task DeleteVisaDescriptorByIdAsync(string id, string ifMatch = null);

            Task<ApiResponse<object>> DeleteVisaDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

            Task<List<TrackedChangesRalvoBexVisaDescriptorDelete>> DeletesVisaDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            /// <summary>
            /// The result is nested three deep: Task, then ApiResponse, then the list of deletion
            /// records.
            /// </summary>
            Task<ApiResponse<List<TrackedChangesRalvoBexVisaDescriptorDelete>>> DeletesVisaDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            Task<List<RalvoBexVisaDescriptor>> GetVisaDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? visaDescriptorId = null, string snapshotIdentifier = null);

            Task<ApiResponse<List<RalvoBexVisaDescriptor>>> GetVisaDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? visaDescriptorId = null, string snapshotIdentifier = null);

            Task<RalvoBexVisaDescriptor> GetVisaDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

            /// <summary>
            /// Async counterpart of GetVisaDescriptorsByIdWithHttpInfo, with the same optional
            /// ifNoneMatch and snapshotIdentifier.
            /// </summary>
            Task<ApiResponse<RalvoBexVisaDescriptor>> GetVisaDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

            Task<List<TrackedChangesRalvoBexVisaDescriptorKeyChange>> KeyChangesVisaDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            Task<ApiResponse<List<TrackedChangesRalvoBexVisaDescriptorKeyChange>>> KeyChangesVisaDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            Task PostVisaDescriptorAsync(RalvoBexVisaDescriptor visaDescriptor);

            Task<ApiResponse<object>> PostVisaDescriptorAsyncWithHttpInfo(RalvoBexVisaDescriptor visaDescriptor);

            Task PutVisaDescriptorAsync(string id, RalvoBexVisaDescriptor visaDescriptor, string ifMatch = null);

            Task<ApiResponse<object>> PutVisaDescriptorAsyncWithHttpInfo(string id, RalvoBexVisaDescriptor visaDescriptor, string ifMatch = null);
        }
    }
