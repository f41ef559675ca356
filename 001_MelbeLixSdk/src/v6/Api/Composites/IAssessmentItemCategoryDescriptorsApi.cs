/*
 * Declares the operations a client offers for RalvoBexAssessmentItemCategoryDescriptor objects,
 * seven in all: Delete-by-id, Deletes, Get, Get-by-id, KeyChanges, Post and Put. Each comes in
 * four forms: a plain one that returns the payload or nothing, a WithHttpInfo one that returns the
 * same payload inside ApiResponse, and Async versions of both that return Task. The interface
 * keeps no state and sets no call order.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using Polly;
using RestSharp;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// An implementing class must supply all 28 members below as well as those of IApiAccessor, so
    /// changing any signature here forces every implementer to change too.
    /// </summary>
    public interface IAssessmentItemCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing. The WithHttpInfo twin takes the same arguments and returns
        /// ApiResponse&lt;Object&gt;, with Object as the type argument because the operation has no
        /// typed payload.
        /// </summary>
        void DeleteAssessmentItemCategoryDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteAssessmentItemCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// minChangeVersion and maxChangeVersion are long?, which is wider than the int? offset and
        /// limit. Every argument defaults to null, and C# gives an implementation no way to tell an
        /// omitted argument from an explicit null. The elements are TrackedChanges...Delete
        /// records, not descriptors.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentItemCategoryDescriptorDelete> DeletesAssessmentItemCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAssessmentItemCategoryDescriptorDelete>> DeletesAssessmentItemCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// An int? assessmentItemCategoryDescriptorId sits before snapshotIdentifier, so the sixth
        /// positional slot is int? here but string in Deletes and KeyChanges. Example:
        /// GetAssessmentItemCategoryDescriptors(0, 25) binds offset 0 and limit 25 and leaves the
        /// other five null.
        /// </summary>
        List<RalvoBexAssessmentItemCategoryDescriptor> GetAssessmentItemCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAssessmentItemCategoryDescriptor>> GetAssessmentItemCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keyed by a required string id, unlike the int? filter of the list form. It returns one
        /// descriptor and takes ifNoneMatch where Delete and Put take ifMatch.
        /// </summary>
        RalvoBexAssessmentItemCategoryDescriptor GetAssessmentItemCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAssessmentItemCategoryDescriptor> GetAssessmentItemCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameter list as Deletes; only the element type differs.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentItemCategoryDescriptorKeyChange> KeyChangesAssessmentItemCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAssessmentItemCategoryDescriptorKeyChange>> KeyChangesAssessmentItemCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the descriptor, with no id or ifMatch, unlike Put.
        /// </summary>
        void PostAssessmentItemCategoryDescriptor(RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor);
        ApiResponse<Object> PostAssessmentItemCategoryDescriptorWithHttpInfo(RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor);
        /// <summary>
        /// The id is passed apart from the body, and this signature does not require the two to
        /// match.
        /// </summary>
        void PutAssessmentItemCategoryDescriptor(string id, RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAssessmentItemCategoryDescriptorWithHttpInfo(string id, RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// Each Async member repeats its synchronous parameter list in the same order with the same
        /// defaults and adds no parameters. Void results become a plain Task and valued ones become
        /// Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteAssessmentItemCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentItemCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentItemCategoryDescriptorDelete>> DeletesAssessmentItemCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentItemCategoryDescriptorDelete>>> DeletesAssessmentItemCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexAssessmentItemCategoryDescriptor>> GetAssessmentItemCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentItemCategoryDescriptor>>> GetAssessmentItemCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAssessmentItemCategoryDescriptor> GetAssessmentItemCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentItemCategoryDescriptor>> GetAssessmentItemCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentItemCategoryDescriptorKeyChange>> KeyChangesAssessmentItemCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentItemCategoryDescriptorKeyChange>>> KeyChangesAssessmentItemCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAssessmentItemCategoryDescriptorAsync(RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentItemCategoryDescriptorAsyncWithHttpInfo(RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor);
        System.Threading.Tasks.Task PutAssessmentItemCategoryDescriptorAsync(string id, RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentItemCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor, string ifMatch = null);
    }
}
