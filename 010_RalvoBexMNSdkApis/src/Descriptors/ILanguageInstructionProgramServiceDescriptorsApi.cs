/*
 * Declares the client contract for RalvoBexLanguageInstructionProgramServiceDescriptor records. It
 * uses the same seven operations as the other descriptor interfaces here: delete by id, list
 * deletions, list records, get by id, list key changes, create and replace. Every operation has a
 * synchronous and an asynchronous form, and each of those has a plain and a WithHttpInfo version.
 * The WithHttpInfo version returns ApiResponse<T>, or ApiResponse<Object> where the plain version
 * is void or a bare Task. Filters and conditional values are nullable and default to null, so a
 * call can name only the arguments it needs.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using Newtonsoft.Json;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so any implementation must satisfy that base interface as well as the
    /// 28 methods declared here.
    /// </summary>
    public interface ILanguageInstructionProgramServiceDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        
        /// <summary>
        /// The record to delete is picked by a string id. ifMatch is optional, and with no return
        /// value the caller learns of the outcome only through the method returning normally.
        /// </summary>
        void DeleteLanguageInstructionProgramServiceDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Wrapped form of the delete above with the same two arguments. Object is the payload type
        /// because there is no typed body to return.
        /// </summary>
        ApiResponse<Object> DeleteLanguageInstructionProgramServiceDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Lists deletion records as TrackedChanges entries. offset and limit are int?,
        /// minChangeVersion and maxChangeVersion are long?, and totalCount is bool?.
        /// snapshotIdentifier is last, so passing it by position needs all five earlier arguments.
        /// </summary>
        List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete> DeletesLanguageInstructionProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Wraps the list from DeletesLanguageInstructionProgramServiceDescriptors in ApiResponse,
        /// with an identical parameter list.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>> DeletesLanguageInstructionProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Adds one filter the change feeds lack, an int?
        /// languageInstructionProgramServiceDescriptorId in sixth position. That filter is numeric,
        /// while GetLanguageInstructionProgramServiceDescriptorsById takes its id as a string, so
        /// the two are not the same argument type.
        /// </summary>
        List<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageInstructionProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Wrapped list read. Its parameters, including the numeric id filter and their order,
        /// match the plain list method.
        /// </summary>
        ApiResponse<List<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageInstructionProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Single-record read by string id. It pairs an optional ifNoneMatch with the same optional
        /// snapshotIdentifier the list methods take.
        /// </summary>
        RalvoBexLanguageInstructionProgramServiceDescriptor GetLanguageInstructionProgramServiceDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Key-change feed. Its arguments match the deletion feed one for one, so the same paging
        /// and version-range values can be passed to both.
        /// </summary>
        List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange> KeyChangesLanguageInstructionProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>> KeyChangesLanguageInstructionProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes just the record body, with no id and no conditional argument.
        /// </summary>
        void PostLanguageInstructionProgramServiceDescriptor (RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);

        ApiResponse<Object> PostLanguageInstructionProgramServiceDescriptorWithHttpInfo(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);

        /// <summary>
        /// Replace takes the target id first, then the body, then an optional ifMatch. The id here
        /// is a string, in contrast to the int? filter on the list read.
        /// </summary>
        void PutLanguageInstructionProgramServiceDescriptor (string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);

        ApiResponse<Object> PutLanguageInstructionProgramServiceDescriptorWithHttpInfo(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Async delete returns a plain Task with no result value, mirroring the void synchronous
        /// method.
        /// </summary>
        System.Threading.Tasks.Task DeleteLanguageInstructionProgramServiceDescriptorByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLanguageInstructionProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// The async feed methods repeat the synchronous parameter lists and defaults exactly. Only
        /// the return type changes, to a Task wrapping the same list.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>> DeletesLanguageInstructionProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete>>> DeletesLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// The numeric id filter stays sixth here too, so positional calls written for the
        /// synchronous list method line up with this one.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageInstructionProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLanguageInstructionProgramServiceDescriptor>>> GetLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageInstructionProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// The Task result is one record, not a list, as in the synchronous by-id read.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>> KeyChangesLanguageInstructionProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange>>> KeyChangesLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Async create with a single required body argument, returning a bare Task.
        /// </summary>
        System.Threading.Tasks.Task PostLanguageInstructionProgramServiceDescriptorAsync (RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostLanguageInstructionProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);

        /// <summary>
        /// Async replace keeps the id, body and optional ifMatch order of the synchronous
        /// PutLanguageInstructionProgramServiceDescriptor.
        /// </summary>
        System.Threading.Tasks.Task PutLanguageInstructionProgramServiceDescriptorAsync (string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);

        /// <summary>
        /// Awaiting this yields ApiResponse&lt;Object&gt;, the same wrapper type the synchronous
        /// wrapped replace returns.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLanguageInstructionProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
