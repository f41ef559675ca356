/*
 * Declares the client contract for reading, creating, replacing and deleting
 * RalvoBexInterventionEffectivenessRatingDescriptor records, and for reading their tracked delete
 * and key-change lists. Each operation appears in four forms: a plain synchronous call that yields
 * only the payload, a WithHttpInfo twin that yields an ApiResponse wrapper, and an asynchronous
 * Task-returning version of both. Within each group of four, the parameter list is identical and
 * in the same order. So a caller can move between forms without reordering arguments, and an edit
 * to one form's parameters has to be repeated in the other three.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementing class must provide that interface's members as well
    /// as the 28 operations declared here, 14 synchronous and 14 asynchronous.
    /// </summary>
    public interface IInterventionEffectivenessRatingDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The id is a required string, and ifMatch is optional with a null default. The void
        /// return gives the caller no response data, so use the WithHttpInfo form when the outcome
        /// must be inspected.
        /// </summary>
        void DeleteInterventionEffectivenessRatingDescriptorById(string id, string ifMatch = default(string));
        
        /// <summary>
        /// Takes the same arguments as the plain delete. It uses object as the ApiResponse type
        /// argument, matching the void plain form.
        /// </summary>
        ApiResponse<object> DeleteInterventionEffectivenessRatingDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));
        
        /// <summary>
        /// Every parameter is nullable and defaults to null, so leaving one out passes null, which
        /// differs from passing 0 or false. minChangeVersion and maxChangeVersion are 64-bit long?
        /// values, and snapshotIdentifier is the sixth and last parameter.
        /// </summary>
        List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorDelete> DeletesInterventionEffectivenessRatingDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Returns the same list wrapped in ApiResponse. Keep its six parameters in step with the
        /// plain form when editing either one.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorDelete>> DeletesInterventionEffectivenessRatingDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Unlike the delete and key-change reads, this one has a seventh parameter, the int?
        /// interventionEffectivenessRatingDescriptorId, placed before snapshotIdentifier. A
        /// six-argument positional call copied from
        /// DeletesInterventionEffectivenessRatingDescriptors would put a string where an int? is
        /// expected and fail to compile, so named arguments are the safer habit here.
        /// </summary>
        List<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? interventionEffectivenessRatingDescriptorId = default(int?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Has the same seven parameters, in the same order, as the plain list read.
        /// </summary>
        ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? interventionEffectivenessRatingDescriptorId = default(int?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// The id here is a string, while the list filter above is an int?, so the two reads
        /// identify records through different parameter types. ifNoneMatch and snapshotIdentifier
        /// are optional and default to null.
        /// </summary>
        RalvoBexInterventionEffectivenessRatingDescriptor GetInterventionEffectivenessRatingDescriptorsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        
        ApiResponse<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Takes the same six parameters as the delete read and differs only in its element type,
        /// TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorKeyChange.
        /// </summary>
        List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorKeyChange> KeyChangesInterventionEffectivenessRatingDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        ApiResponse<List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorKeyChange>> KeyChangesInterventionEffectivenessRatingDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Create takes only the record body, with no id and no conditional parameter, unlike Put
        /// and Delete.
        /// </summary>
        void PostInterventionEffectivenessRatingDescriptor(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);
        
        ApiResponse<object> PostInterventionEffectivenessRatingDescriptorWithHttpInfo(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);
        
        /// <summary>
        /// Replace takes the id separately from the body, in the order id, body, then the optional
        /// ifMatch. ifMatch is the only parameter with a default.
        /// </summary>
        void PutInterventionEffectivenessRatingDescriptor(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = default(string));
        
        ApiResponse<object> PutInterventionEffectivenessRatingDescriptorWithHttpInfo(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = default(string));
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// The async forms spell out System.Threading.Tasks.Task in full because the file imports
        /// only System.Collections.Generic and the SDK namespaces. This one returns a bare Task,
        /// matching the void plain delete.
        /// </summary>
        System.Threading.Tasks.Task DeleteInterventionEffectivenessRatingDescriptorByIdAsync(string id, string ifMatch = default(string));
        
        /// <summary>
        /// In the name, Async comes before WithHttpInfo, so searches for these members must follow
        /// that order. The result is Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteInterventionEffectivenessRatingDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        
        /// <summary>
        /// Takes exactly the parameters of its synchronous twin; the async form adds no parameter
        /// of its own.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorDelete>> DeletesInterventionEffectivenessRatingDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorDelete>>> DeletesInterventionEffectivenessRatingDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Carries the same seventh int? filter before snapshotIdentifier as the synchronous list
        /// read.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? interventionEffectivenessRatingDescriptorId = default(int?), string snapshotIdentifier = default(string));
        
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>>> GetInterventionEffectivenessRatingDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? interventionEffectivenessRatingDescriptorId = default(int?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Like its synchronous twin, this takes a string id with optional ifNoneMatch and
        /// snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptorsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Shares the six-parameter list of the delete read; only the list element type differs.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorKeyChange>> KeyChangesInterventionEffectivenessRatingDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorKeyChange>>> KeyChangesInterventionEffectivenessRatingDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Returns a bare Task because the plain create is void. The body is the only argument.
        /// </summary>
        System.Threading.Tasks.Task PostInterventionEffectivenessRatingDescriptorAsync(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);
        
        System.Threading.Tasks.Task<ApiResponse<object>> PostInterventionEffectivenessRatingDescriptorAsyncWithHttpInfo(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);
        
        /// <summary>
        /// Keeps the argument order of the synchronous replace: id, body, then ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutInterventionEffectivenessRatingDescriptorAsync(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = default(string));
        
        System.Threading.Tasks.Task<ApiResponse<object>> PutInterventionEffectivenessRatingDescriptorAsyncWithHttpInfo(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = default(string));
        #endregion Asynchronous Operations
    }
}
