/*
 * Declares the client contract for RalvoBexLanguageInstructionProgramServiceDescriptor records. It
 * covers a list read with paging and change-version parameters, a read by id, create, replace,
 * delete by id, and tracked delete and key-change reads. Each operation is offered four ways:
 * synchronous payload, synchronous ApiResponse via WithHttpInfo, and a Task-returning async
 * version of each. Within a group of four the parameters are identical in name, type and order, so
 * signature edits must be repeated across all four. Payload types come from
 * MelbeLix.Sdk.v6.Models.Descriptors, and ApiResponse comes from MelbeLix.Sdk.Client.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Inheriting IApiAccessor means an implementation carries that interface's members along with
    /// the 28 declared here, half synchronous and half asynchronous.
    /// </summary>
    public interface ILanguageInstructionProgramServiceDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The string id is required, while ifMatch defaults to null. The void result leaves the
        /// caller nothing to inspect, which is what the WithHttpInfo twin is for.
        /// </summary>
        void DeleteLanguageInstructionProgramServiceDescriptorById(string id, string ifMatch = default(string));
        
        /// <summary>
        /// Takes the same two arguments as the plain delete. The ApiResponse type argument is
        /// object because the plain form returns nothing.
        /// </summary>
        ApiResponse<object> DeleteLanguageInstructionProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));
        
        /// <summary>
        /// All six parameters are nullable and default to null. An omitted offset or limit is null,
        /// not 0, and an omitted totalCount is null, not false, which gives bool? three states
        /// instead of two.
        /// </summary>
        List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete> DeletesLanguageInstructionProgramServiceDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Same six parameters as the plain delete read, with the list wrapped in ApiResponse.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>> DeletesLanguageInstructionProgramServiceDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// The seventh parameter, int? languageInstructionProgramServiceDescriptorId, comes before
        /// snapshotIdentifier. A positional call shaped like the delete read would send its string
        /// to the int? slot and not compile, so naming arguments keeps calls robust when moving
        /// between these reads.
        /// </summary>
        List<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? languageInstructionProgramServiceDescriptorId = default(int?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Takes the same seven parameters, in order, as the plain list read.
        /// </summary>
        ApiResponse<List<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? languageInstructionProgramServiceDescriptorId = default(int?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// The id is a string here, whereas the list filter is an int?, so the two reads key
        /// records through different parameter types. ifNoneMatch and snapshotIdentifier are
        /// optional.
        /// </summary>
        RalvoBexLanguageInstructionProgramServiceDescriptor GetLanguageInstructionProgramServiceDescriptorsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Wraps the single record in ApiResponse and keeps the three parameters of the plain read
        /// by id.
        /// </summary>
        ApiResponse<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Takes the same six parameters as the delete read and returns
        /// TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange elements
        /// instead.
        /// </summary>
        List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange> KeyChangesLanguageInstructionProgramServiceDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// The ApiResponse twin of the key-change read, with identical parameters.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>> KeyChangesLanguageInstructionProgramServiceDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Create has one required argument, the body, with no id and no ifMatch.
        /// </summary>
        void PostLanguageInstructionProgramServiceDescriptor(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);
        
        ApiResponse<object> PostLanguageInstructionProgramServiceDescriptorWithHttpInfo(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);
        
        /// <summary>
        /// Replace passes the id and the body as separate arguments, then an optional ifMatch that
        /// defaults to null.
        /// </summary>
        void PutLanguageInstructionProgramServiceDescriptor(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = default(string));
        
        /// <summary>
        /// Takes the replace arguments in the same order and returns ApiResponse&lt;object&gt;.
        /// </summary>
        ApiResponse<object> PutLanguageInstructionProgramServiceDescriptorWithHttpInfo(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = default(string));
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Task is fully qualified because this file does not import System.Threading.Tasks. A bare
        /// Task matches the void synchronous delete.
        /// </summary>
        System.Threading.Tasks.Task DeleteLanguageInstructionProgramServiceDescriptorByIdAsync(string id, string ifMatch = default(string));
        
        /// <summary>
        /// Async precedes WithHttpInfo in the name, and the result is
        /// Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteLanguageInstructionProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        
        /// <summary>
        /// Parameters match the synchronous delete read one for one, with no extra async-only
        /// argument.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>> DeletesLanguageInstructionProgramServiceDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>>> DeletesLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Keeps the int? descriptor-id filter in sixth place, ahead of snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? languageInstructionProgramServiceDescriptorId = default(int?), string snapshotIdentifier = default(string));
        
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLanguageInstructionProgramServiceDescriptor>>> GetLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? languageInstructionProgramServiceDescriptorId = default(int?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Same string id and optional ifNoneMatch and snapshotIdentifier as the synchronous read
        /// by id.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Shares the six-parameter list of the async delete read; only the element type differs.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>> KeyChangesLanguageInstructionProgramServiceDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>>> KeyChangesLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Returns a bare Task, mirroring the void synchronous create, and takes only the body.
        /// </summary>
        System.Threading.Tasks.Task PostLanguageInstructionProgramServiceDescriptorAsync(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);
        
        System.Threading.Tasks.Task<ApiResponse<object>> PostLanguageInstructionProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);
        
        /// <summary>
        /// Argument order follows the synchronous replace: id, body, ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutLanguageInstructionProgramServiceDescriptorAsync(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = default(string));
        
        /// <summary>
        /// Returns Task&lt;ApiResponse&lt;object&gt;&gt; with the same three parameters as the
        /// async replace.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutLanguageInstructionProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = default(string));
        #endregion Asynchronous Operations
    }
}
