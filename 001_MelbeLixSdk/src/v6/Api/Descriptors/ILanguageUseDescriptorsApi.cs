/*
 * Declares the calls a client makes against the language use descriptor resource. There are seven
 * operations: delete by id, list deletions, list, get by id, list key changes, create, and replace
 * by id. Each operation comes in four forms, synchronous or Task-returning and plain or
 * WithHttpInfo, so an implementing class must supply 28 members. The plain form returns the
 * payload, or nothing. Its WithHttpInfo twin returns the same payload wrapped in
 * MelbeLix.Sdk.Client.ApiResponse, with ApiResponse<Object> used where the plain form is void. The
 * interface holds no state and sets no order of calls.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
using Newtonsoft.Json;


namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ILanguageUseDescriptorsApi : IApiAccessor
    { 
    
    
        #region Synchronous Operations
        
        
        /// <summary>
        /// The id is a string here and in the other by-id members, whereas
        /// GetLanguageUseDescriptors filters by an int? id. A caller that omits ifMatch passes
        /// null, not an empty string.
        /// </summary>
        void DeleteLanguageUseDescriptorById (string id, string ifMatch = null);

        
        /// <summary>
        /// Takes the same two inputs as DeleteLanguageUseDescriptorById. Where that overload
        /// returns void, this one returns ApiResponse&lt;Object&gt;, so call it when the wrapped
        /// response is wanted.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteLanguageUseDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        
        
        /// <summary>
        /// All six parameters are optional and nullable, so leaving offset or limit out passes
        /// null, which is not the same value as passing 0. The change-version bounds are long?,
        /// while offset and limit are int?. Callers may bind these positionally, so inserting a new
        /// parameter before snapshotIdentifier would change which parameter their arguments land
        /// in.
        /// </summary>
        List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLanguageUseDescriptorDelete> DeletesLanguageUseDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        
        MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLanguageUseDescriptorDelete>> DeletesLanguageUseDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Has the same parameters as DeletesLanguageUseDescriptors, plus an int?
        /// languageUseDescriptorId placed just before snapshotIdentifier. A positional call that
        /// reaches snapshotIdentifier must therefore fill that extra slot, for example with null.
        /// </summary>
        List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageUseDescriptorId = null, string snapshotIdentifier = null);

        
        MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageUseDescriptorId = null, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Takes ifNoneMatch where the delete and put members take ifMatch. Both, like
        /// snapshotIdentifier, default to null.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLanguageUseDescriptor GetLanguageUseDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Its parameter list matches DeletesLanguageUseDescriptors exactly. Only the element type
        /// of the returned list differs, KeyChange instead of Delete.
        /// </summary>
        List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLanguageUseDescriptorKeyChange> KeyChangesLanguageUseDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        
        MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLanguageUseDescriptorKeyChange>> KeyChangesLanguageUseDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Takes only the model, with no id and no ifMatch. PutLanguageUseDescriptor, by contrast,
        /// needs the id string before the model.
        /// </summary>
        void PostLanguageUseDescriptor (MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLanguageUseDescriptor languageUseDescriptor);

        
        MelbeLix.Sdk.Client.ApiResponse<Object> PostLanguageUseDescriptorWithHttpInfo (MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLanguageUseDescriptor languageUseDescriptor);
        
        
        /// <summary>
        /// The id comes first, the model second, and the optional ifMatch last. Callers relying on
        /// position must keep that order.
        /// </summary>
        void PutLanguageUseDescriptor (string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);

        
        MelbeLix.Sdk.Client.ApiResponse<Object> PutLanguageUseDescriptorWithHttpInfo (string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);
        
        #endregion Synchronous Operations
        #region Asynchronous Operations
        
        
        /// <summary>
        /// Each member in this region mirrors the synchronous member of the same name without Async
        /// and takes identical parameters. A void result becomes Task, and a result of type T
        /// becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteLanguageUseDescriptorByIdAsync (string id, string ifMatch = null);

        
        /// <summary>
        /// Async sits before WithHttpInfo in these names. A search for
        /// DeleteLanguageUseDescriptorByIdWithHttpInfo therefore finds only the synchronous
        /// overload.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteLanguageUseDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        
        
        System.Threading.Tasks.Task<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLanguageUseDescriptorDelete>> DeletesLanguageUseDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLanguageUseDescriptorDelete>>> DeletesLanguageUseDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageUseDescriptorId = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLanguageUseDescriptor>>> GetLanguageUseDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageUseDescriptorId = null, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLanguageUseDescriptor> GetLanguageUseDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLanguageUseDescriptor>> GetLanguageUseDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLanguageUseDescriptorKeyChange>> KeyChangesLanguageUseDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLanguageUseDescriptorKeyChange>>> KeyChangesLanguageUseDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task PostLanguageUseDescriptorAsync (MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLanguageUseDescriptor languageUseDescriptor);

        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostLanguageUseDescriptorAsyncWithHttpInfo (MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLanguageUseDescriptor languageUseDescriptor);
        
        
        System.Threading.Tasks.Task PutLanguageUseDescriptorAsync (string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);

        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutLanguageUseDescriptorAsyncWithHttpInfo (string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLanguageUseDescriptor languageUseDescriptor, string ifMatch = null);
        
        #endregion Asynchronous Operations
    }
}
