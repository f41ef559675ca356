/*
 * Declares the client-side calls for a learning standard equivalence strength descriptor resource,
 * in the same seven-operation, four-form layout as the two descriptor interfaces before it. The
 * blocking forms return models or nothing, the WithHttpInfo forms return Client.ApiResponse, and
 * the Async forms return Task or Task<T> over those same results. List calls share offset, limit,
 * minChangeVersion, maxChangeVersion, totalCount and snapshotIdentifier, and only the paged read
 * adds an id filter. Defaults are all null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Descriptors;
using Client = MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Keeping this interface's shape in step with its sibling descriptor interfaces lets callers
    /// switch resource by changing only names and model types.
    /// </summary>
    public interface ILearningStandardEquivalenceStrengthDescriptorsApi : Client.IApiAccessor
    {
        /// <summary>
        /// id is a required string with no default, so every delete call must supply it; only
        /// ifMatch may be omitted.
        /// </summary>
        void DeleteLearningStandardEquivalenceStrengthDescriptorById(string id, string ifMatch = default(string));
        Client.ApiResponse<Object> DeleteLearningStandardEquivalenceStrengthDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Returns a list of TrackedChanges delete models; its parameters carry no equivalence
        /// strength id filter.
        /// </summary>
        List<TrackedChangesRalvoBexLearningStandardEquivalenceStrengthDescriptorDelete> DeletesLearningStandardEquivalenceStrengthDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        Client.ApiResponse<List<TrackedChangesRalvoBexLearningStandardEquivalenceStrengthDescriptorDelete>> DeletesLearningStandardEquivalenceStrengthDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// learningStandardEquivalenceStrengthDescriptorId is an int? and sits sixth, between
        /// totalCount and snapshotIdentifier. A caller wanting only snapshotIdentifier must either
        /// name it or pass null for the six arguments before it.
        /// </summary>
        List<RalvoBexLearningStandardEquivalenceStrengthDescriptor> GetLearningStandardEquivalenceStrengthDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? learningStandardEquivalenceStrengthDescriptorId = default(int?), string snapshotIdentifier = default(string));
        Client.ApiResponse<List<RalvoBexLearningStandardEquivalenceStrengthDescriptor>> GetLearningStandardEquivalenceStrengthDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? learningStandardEquivalenceStrengthDescriptorId = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Takes a string id with ifNoneMatch and snapshotIdentifier as optional trailing strings,
        /// both null by default.
        /// </summary>
        RalvoBexLearningStandardEquivalenceStrengthDescriptor GetLearningStandardEquivalenceStrengthDescriptorsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        Client.ApiResponse<RalvoBexLearningStandardEquivalenceStrengthDescriptor> GetLearningStandardEquivalenceStrengthDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Returns TrackedChanges key-change models and shares its parameter list with the
        /// deletions call.
        /// </summary>
        List<TrackedChangesRalvoBexLearningStandardEquivalenceStrengthDescriptorKeyChange> KeyChangesLearningStandardEquivalenceStrengthDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        Client.ApiResponse<List<TrackedChangesRalvoBexLearningStandardEquivalenceStrengthDescriptorKeyChange>> KeyChangesLearningStandardEquivalenceStrengthDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Post takes the body only; the resource id is not a separate argument here.
        /// </summary>
        void PostLearningStandardEquivalenceStrengthDescriptor(RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor);
        Client.ApiResponse<Object> PostLearningStandardEquivalenceStrengthDescriptorWithHttpInfo(RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor);
        /// <summary>
        /// Put needs both id and body and accepts ifMatch last.
        /// </summary>
        void PutLearningStandardEquivalenceStrengthDescriptor(string id, RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor, string ifMatch = default(string));
        Client.ApiResponse<Object> PutLearningStandardEquivalenceStrengthDescriptorWithHttpInfo(string id, RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor, string ifMatch = default(string));
        /// <summary>
        /// Async delete mirrors the blocking form's parameters and returns a bare Task.
        /// </summary>
        Task DeleteLearningStandardEquivalenceStrengthDescriptorByIdAsync(string id, string ifMatch = default(string));
        Task<Client.ApiResponse<Object>> DeleteLearningStandardEquivalenceStrengthDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Task&lt;List&lt;...&gt;&gt; means the list is available only once the Task completes.
        /// </summary>
        Task<List<TrackedChangesRalvoBexLearningStandardEquivalenceStrengthDescriptorDelete>> DeletesLearningStandardEquivalenceStrengthDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        Task<Client.ApiResponse<List<TrackedChangesRalvoBexLearningStandardEquivalenceStrengthDescriptorDelete>>> DeletesLearningStandardEquivalenceStrengthDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Same arguments and positions as the blocking paged read, so switching a call between the
        /// two forms needs no argument changes, only an await.
        /// </summary>
        Task<List<RalvoBexLearningStandardEquivalenceStrengthDescriptor>> GetLearningStandardEquivalenceStrengthDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? learningStandardEquivalenceStrengthDescriptorId = default(int?), string snapshotIdentifier = default(string));
        Task<Client.ApiResponse<List<RalvoBexLearningStandardEquivalenceStrengthDescriptor>>> GetLearningStandardEquivalenceStrengthDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? learningStandardEquivalenceStrengthDescriptorId = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Async single read keeps ifNoneMatch second and snapshotIdentifier third, as in the
        /// blocking form.
        /// </summary>
        Task<RalvoBexLearningStandardEquivalenceStrengthDescriptor> GetLearningStandardEquivalenceStrengthDescriptorsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        Task<Client.ApiResponse<RalvoBexLearningStandardEquivalenceStrengthDescriptor>> GetLearningStandardEquivalenceStrengthDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// The AsyncWithHttpInfo form below nests three generic layers: Task, ApiResponse, then the
        /// list.
        /// </summary>
        Task<List<TrackedChangesRalvoBexLearningStandardEquivalenceStrengthDescriptorKeyChange>> KeyChangesLearningStandardEquivalenceStrengthDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        Task<Client.ApiResponse<List<TrackedChangesRalvoBexLearningStandardEquivalenceStrengthDescriptorKeyChange>>> KeyChangesLearningStandardEquivalenceStrengthDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Async post returns a bare Task; use the WithHttpInfo form below to get an
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        Task PostLearningStandardEquivalenceStrengthDescriptorAsync(RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor);
        Task<Client.ApiResponse<Object>> PostLearningStandardEquivalenceStrengthDescriptorAsyncWithHttpInfo(RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor);
        /// <summary>
        /// Async put keeps the id, body, ifMatch order of the blocking put.
        /// </summary>
        Task PutLearningStandardEquivalenceStrengthDescriptorAsync(string id, RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor, string ifMatch = default(string));
        Task<Client.ApiResponse<Object>> PutLearningStandardEquivalenceStrengthDescriptorAsyncWithHttpInfo(string id, RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor, string ifMatch = default(string));
    }
}
