/*
 * Declares the client contract for one resource whose bodies are SelsaFenDeterminationDescriptor
 * and whose change feeds return lists of TrackedChangesSelsaFenDeterminationDescriptorDelete and
 * TrackedChangesSelsaFenDeterminationDescriptorKeyChange. Seven operations each appear four times:
 * a synchronous call giving the bare result, a synchronous WithHttpInfo twin giving the same value
 * inside ApiResponse, and an async Task form of each. Delete by id, post and put return nothing in
 * their plain form and ApiResponse<Object> in their WithHttpInfo form. For a write, that form is
 * therefore the only way to get a result object back. Any implementation must also satisfy
 * IApiAccessor, which the interface extends.
 */
using System;
using System.Net.Mail;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{

    /// <summary>
    ///      Represents the operations available for Deletes, Gets, KeyChanges and Posts on
    ///      PostGraduateActivityDeterminationDescriptors
    /// </summary>
    public interface IPostGraduateActivityDeterminationDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes the resource id as a string plus an ifMatch string that defaults to null, so a
        /// one-argument call compiles. Being void, it hands back nothing about the outcome.
        /// </summary>
        void DeletePostGraduateActivityDeterminationDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeletePostGraduateActivityDeterminationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Delete-feed read: offset and limit are int?, the two change-version bounds are long?,
        /// totalCount is bool? and snapshotIdentifier is a string, each defaulting to null, so a
        /// call with no arguments is valid. The key-change feed takes this exact parameter list in
        /// this order, so paging code written for one feed also fits the other.
        /// </summary>
        List<TrackedChangesSelsaFenDeterminationDescriptorDelete> DeletesPostGraduateActivityDeterminationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesSelsaFenDeterminationDescriptorDelete>> DeletesPostGraduateActivityDeterminationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The list read repeats the delete-feed parameters but inserts
        /// postGraduateActivityDeterminationDescriptorId, an int?, before snapshotIdentifier.
        /// Positional calls must allow for that shift. For example, passing (0, 25, null, null,
        /// true, "s") compiles for the delete and key-change feeds but not here, because the sixth
        /// slot is the int? filter.
        /// </summary>
        List<SelsaFenDeterminationDescriptor> GetPostGraduateActivityDeterminationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postGraduateActivityDeterminationDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<SelsaFenDeterminationDescriptor>> GetPostGraduateActivityDeterminationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postGraduateActivityDeterminationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Single read by string id, with ifNoneMatch and snapshotIdentifier both null by default.
        /// The list filter above types its id as int?, so a value cannot move between the two
        /// methods without conversion.
        /// </summary>
        SelsaFenDeterminationDescriptor GetPostGraduateActivityDeterminationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<SelsaFenDeterminationDescriptor> GetPostGraduateActivityDeterminationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesSelsaFenDeterminationDescriptorKeyChange> KeyChangesPostGraduateActivityDeterminationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesSelsaFenDeterminationDescriptorKeyChange>> KeyChangesPostGraduateActivityDeterminationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the body, with no id or ifMatch. The put below takes the same model
        /// type, with a string id ahead of it and an optional trailing ifMatch.
        /// </summary>
        void PostPostGraduateActivityDeterminationDescriptor(SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor);
        ApiResponse<Object> PostPostGraduateActivityDeterminationDescriptorWithHttpInfo(SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor);
        void PutPostGraduateActivityDeterminationDescriptor(string id, SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor, string ifMatch = null);
        ApiResponse<Object> PutPostGraduateActivityDeterminationDescriptorWithHttpInfo(string id, SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each async member keeps the parameter list and defaults of its synchronous counterpart.
        /// Void calls become a plain Task and value-returning calls become Task of the same type,
        /// so switching needs only the Async name and an await.
        /// </summary>
        System.Threading.Tasks.Task DeletePostGraduateActivityDeterminationDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// In async names the WithHttpInfo suffix comes after Async, as in
        /// DeletePostGraduateActivityDeterminationDescriptorByIdAsyncWithHttpInfo, not before it.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePostGraduateActivityDeterminationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesSelsaFenDeterminationDescriptorDelete>> DeletesPostGraduateActivityDeterminationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesSelsaFenDeterminationDescriptorDelete>>> DeletesPostGraduateActivityDeterminationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<SelsaFenDeterminationDescriptor>> GetPostGraduateActivityDeterminationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postGraduateActivityDeterminationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<SelsaFenDeterminationDescriptor>>> GetPostGraduateActivityDeterminationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postGraduateActivityDeterminationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<SelsaFenDeterminationDescriptor> GetPostGraduateActivityDeterminationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<SelsaFenDeterminationDescriptor>> GetPostGraduateActivityDeterminationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesSelsaFenDeterminationDescriptorKeyChange>> KeyChangesPostGraduateActivityDeterminationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesSelsaFenDeterminationDescriptorKeyChange>>> KeyChangesPostGraduateActivityDeterminationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostPostGraduateActivityDeterminationDescriptorAsync(SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPostGraduateActivityDeterminationDescriptorAsyncWithHttpInfo(SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor);
        System.Threading.Tasks.Task PutPostGraduateActivityDeterminationDescriptorAsync(string id, SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPostGraduateActivityDeterminationDescriptorAsyncWithHttpInfo(string id, SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
