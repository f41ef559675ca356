/*
 * Declares the client contract for the learning standard category descriptor resource. It offers
 * the same seven operations as the other descriptor interfaces: delete by id, deletions, list, get
 * by id, key changes, create, and replace. Each operation is declared synchronously and as a Task,
 * and each of those in plain and WithHttpInfo form, giving 28 members in all. A WithHttpInfo
 * member returns ApiResponse of whatever its plain partner returns, or ApiResponse<Object> when
 * that partner is void. The three list members take the paging and change-version arguments, while
 * the four by-id members key on a string id.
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
    public interface ILearningStandardCategoryDescriptorsApi : IApiAccessor
    { 
    
    
        #region Synchronous Operations
        
        
        /// <summary>
        /// A string id is required, while ifMatch may be left out, in which case it is null.
        /// Nothing in the signature checks the id, so whether an empty or null id is rejected
        /// depends on the implementing class.
        /// </summary>
        void DeleteLearningStandardCategoryDescriptorById (string id, string ifMatch = null);

        
        /// <summary>
        /// Identical inputs to DeleteLearningStandardCategoryDescriptorById, but it returns
        /// ApiResponse&lt;Object&gt; instead of void.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteLearningStandardCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        
        
        /// <summary>
        /// Every argument is an optional nullable value, so the call
        /// DeletesLearningStandardCategoryDescriptors(0, 25) binds offset to 0 and limit to 25 and
        /// leaves the other four parameters null. minChangeVersion and maxChangeVersion are long?,
        /// which keeps them apart from the int? paging values.
        /// </summary>
        List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete> DeletesLearningStandardCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// Takes the same six parameters in the same order as the plain overload. The returned list
        /// of Delete records arrives wrapped in ApiResponse.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>> DeletesLearningStandardCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Adds an int? learningStandardCategoryDescriptorId, placed between totalCount and
        /// snapshotIdentifier, to the paging parameters the deletions and key-change lists use. A
        /// positional call that reaches snapshotIdentifier here needs one more argument than the
        /// same call to DeletesLearningStandardCategoryDescriptors.
        /// </summary>
        List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLearningStandardCategoryDescriptor> GetLearningStandardCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardCategoryDescriptorId = null, string snapshotIdentifier = null);

        
        MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLearningStandardCategoryDescriptor>> GetLearningStandardCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardCategoryDescriptorId = null, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Of the by-id members, only the reads take ifNoneMatch; delete and put take ifMatch
        /// instead. Both headers-style values, and snapshotIdentifier, default to null.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLearningStandardCategoryDescriptor GetLearningStandardCategoryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLearningStandardCategoryDescriptor> GetLearningStandardCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Its signature is identical to DeletesLearningStandardCategoryDescriptors. Only the
        /// element type of the list differs, KeyChange versus Delete, so the two can be mixed up at
        /// a call site without a compile error as long as the result is not typed.
        /// </summary>
        List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange> KeyChangesLearningStandardCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        
        MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>> KeyChangesLearningStandardCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Takes only the model. Unlike PutLearningStandardCategoryDescriptor, there is no id
        /// argument and no ifMatch.
        /// </summary>
        void PostLearningStandardCategoryDescriptor (MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor);

        
        MelbeLix.Sdk.Client.ApiResponse<Object> PostLearningStandardCategoryDescriptorWithHttpInfo (MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor);
        
        
        /// <summary>
        /// Parameter order is id, model, then the optional ifMatch. A caller who passes only two
        /// arguments leaves ifMatch null.
        /// </summary>
        void PutLearningStandardCategoryDescriptor (string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null);

        
        MelbeLix.Sdk.Client.ApiResponse<Object> PutLearningStandardCategoryDescriptorWithHttpInfo (string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null);
        
        #endregion Synchronous Operations
        #region Asynchronous Operations
        
        
        /// <summary>
        /// Mirrors DeleteLearningStandardCategoryDescriptorById with identical parameters. It
        /// returns a bare Task, because the synchronous member is void.
        /// </summary>
        System.Threading.Tasks.Task DeleteLearningStandardCategoryDescriptorByIdAsync (string id, string ifMatch = null);

        
        /// <summary>
        /// The name places Async before WithHttpInfo. The result is a Task wrapping
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteLearningStandardCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        
        
        System.Threading.Tasks.Task<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>> DeletesLearningStandardCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>>> DeletesLearningStandardCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Same eight parameters as the synchronous list call, including the int? filter id before
        /// snapshotIdentifier. The List result is wrapped in a Task.
        /// </summary>
        System.Threading.Tasks.Task<List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLearningStandardCategoryDescriptor>> GetLearningStandardCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardCategoryDescriptorId = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLearningStandardCategoryDescriptor>>> GetLearningStandardCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardCategoryDescriptorId = null, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLearningStandardCategoryDescriptor> GetLearningStandardCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLearningStandardCategoryDescriptor>> GetLearningStandardCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>> KeyChangesLearningStandardCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>>> KeyChangesLearningStandardCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task PostLearningStandardCategoryDescriptorAsync (MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor);

        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostLearningStandardCategoryDescriptorAsyncWithHttpInfo (MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor);
        
        
        System.Threading.Tasks.Task PutLearningStandardCategoryDescriptorAsync (string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null);

        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutLearningStandardCategoryDescriptorAsyncWithHttpInfo (string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null);
        
        #endregion Asynchronous Operations
    }
}
