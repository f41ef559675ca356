/*
 * Declares the client contract for sections as bodiless signatures, taking model types through the
 * Resources models namespace. Seven operations each appear as a plain call, a WithHttpInfo call
 * wrapped in ApiResponse<T>, and async Task forms of both. The collection query has the longest
 * parameter list of these interfaces, fifteen nullable arguments. It mixes int? and string filters
 * in an order that is not grouped by type, so named arguments are the dependable way to call it.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// The operations on sections, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface ISectionsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes a string id and an optional ifMatch and returns void; the wrapper form follows.
        /// </summary>
        void DeletesectionById (string id, string ifMatch = null);
        /// <summary>
        /// Typed ApiResponse&lt;Object&gt; because the delete declares no typed payload; arguments
        /// match DeletesectionById.
        /// </summary>
        ApiResponse<Object> DeletesectionByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Six optional arguments, all defaulting to null. The change-version bounds are long?
        /// while the paging values are int?.
        /// </summary>
        List<TrackedChangesRalvoBexSectionDelete> DeletesSections (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSectionDelete>> DeletesSectionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fifteen parameters, every one nullable with a null default. After the shared five come
        /// sectionIdentifier, localCourseCode, schoolId, schoolYear, sessionName, the two
        /// descriptors, id, sequenceOfCourse and snapshotIdentifier. Because id precedes
        /// sequenceOfCourse, a positional call reaching sequenceOfCourse must fill thirteen slots.
        /// GetSections(schoolId: 10, schoolYear: 2) sets two and leaves thirteen null.
        /// </summary>
        List<RalvoBexSection> GetSections (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string id = null, int? sequenceOfCourse = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same fifteen parameters, in the same order, as GetSections, with the list wrapped in
        /// ApiResponse&lt;List&lt;RalvoBexSection&gt;&gt;.
        /// </summary>
        ApiResponse<List<RalvoBexSection>> GetSectionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string id = null, int? sequenceOfCourse = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the string id, then the optional ifNoneMatch and snapshotIdentifier strings. A
        /// positional second argument binds to ifNoneMatch.
        /// </summary>
        RalvoBexSection GetSectionsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSection> GetSectionsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same six arguments as DeletesSections, returning key-change records.
        /// </summary>
        List<TrackedChangesRalvoBexSectionKeyChange> KeyChangesSections (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSectionKeyChange>> KeyChangesSectionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the section object, with no separate id and no ifMatch.
        /// </summary>
        void Postsection (RalvoBexSection section);
        ApiResponse<Object> PostsectionWithHttpInfo (RalvoBexSection section);
        /// <summary>
        /// Takes the id separately from the section body; ifMatch is optional and comes last.
        /// </summary>
        void Putsection (string id, RalvoBexSection section, string ifMatch = null);
        ApiResponse<Object> PutsectionWithHttpInfo (string id, RalvoBexSection section, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Returns a bare Task, so awaiting it yields no value; any exception surfaces at the
        /// await.
        /// </summary>
        System.Threading.Tasks.Task DeletesectionByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletesectionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSectionDelete>> DeletesSectionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSectionDelete>>> DeletesSectionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors GetSections argument for argument. instructionLanguageDescriptor and
        /// mediumOfInstructionDescriptor are adjacent strings, so swapping them positionally still
        /// compiles.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSection>> GetSectionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string id = null, int? sequenceOfCourse = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSection>>> GetSectionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string id = null, int? sequenceOfCourse = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSection> GetSectionsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSection>> GetSectionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSectionKeyChange>> KeyChangesSectionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSectionKeyChange>>> KeyChangesSectionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The awaited Task carries no result; the following member is the async form that returns
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostsectionAsync (RalvoBexSection section);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostsectionAsyncWithHttpInfo (RalvoBexSection section);
        /// <summary>
        /// Same id, body and optional ifMatch as Putsection.
        /// </summary>
        System.Threading.Tasks.Task PutsectionAsync (string id, RalvoBexSection section, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutsectionAsyncWithHttpInfo (string id, RalvoBexSection section, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
