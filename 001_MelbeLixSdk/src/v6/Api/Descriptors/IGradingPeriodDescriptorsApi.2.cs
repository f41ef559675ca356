/*
 * Declares the client contract for grading period descriptors (RalvoBexGradingPeriodDescriptor).
 * It has single-object delete, get, post and put, plus paged listings of descriptors, delete
 * entries and key-change entries. Each operation is offered synchronously and asynchronously, and
 * each of those in a plain form and a WithHttpInfo form whose ApiResponse wraps the plain result.
 * The contract keeps no shared state and requires no call sequence. All optional arguments are
 * nullable, defaulting to null, so omitted values can be told apart from zeros.
 */
using System.Collections.Generic;

using Newtonsoft.Json.Linq;
using RestSharp;
using MelbeLix.Sdk.v6.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Derives from IApiAccessor, so an implementing class carries both sets of members. Any change
    /// to a signature here forces matching changes in every implementation.
    /// </summary>
    public interface IGradingPeriodDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        
        
        #region Synchronous Operations
        
        
        /// <summary>
        /// Void result. Switch to DeleteGradingPeriodDescriptorByIdWithHttpInfo when the
        /// ApiResponse wrapper is needed. The id is a string, unlike the list getter's int? filter.
        /// </summary>
        void DeleteGradingPeriodDescriptorById(string id, string ifMatch = null);
        
        
        /// <summary>
        /// Takes the same two arguments as the plain delete and returns ApiResponse&lt;object&gt;,
        /// as there is no typed payload.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<object> DeleteGradingPeriodDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        
        
        /// <summary>
        /// offset and limit are int?, minChangeVersion and maxChangeVersion long?, and totalCount
        /// bool?. Each is null when omitted rather than 0 or false. Changing a default value here
        /// does not affect already compiled callers until they are rebuilt.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete> DeletesGradingPeriodDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>> DeletesGradingPeriodDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Adds gradingPeriodDescriptorId just before snapshotIdentifier. A positional call such as
        /// GetGradingPeriodDescriptors(10, 50, null, null, false, null, "s") must fill that slot to
        /// reach the snapshot argument.
        /// </summary>
        System.Collections.Generic.List<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? gradingPeriodDescriptorId = default, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Same parameters and order as the plain getter, with the list wrapped in ApiResponse.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? gradingPeriodDescriptorId = default, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Both trailing strings are optional. Supplying only id passes null for ifNoneMatch and
        /// snapshotIdentifier.
        /// </summary>
        RalvoBexGradingPeriodDescriptor GetGradingPeriodDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Same parameter list as DeletesGradingPeriodDescriptors, returning key-change entries
        /// instead of delete entries.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange> KeyChangesGradingPeriodDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>> KeyChangesGradingPeriodDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Only the body object is passed; there is no id and no optional argument.
        /// </summary>
        void PostGradingPeriodDescriptor(RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        
        
        MelbeLix.Sdk.Client.ApiResponse<object> PostGradingPeriodDescriptorWithHttpInfo(RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        
        
        /// <summary>
        /// The id travels apart from the body object; ifMatch may be omitted and then arrives as
        /// null.
        /// </summary>
        void PutGradingPeriodDescriptor(string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);
        
        
        MelbeLix.Sdk.Client.ApiResponse<object> PutGradingPeriodDescriptorWithHttpInfo(string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);

        #endregion Synchronous Operations
        #region Asynchronous Operations
        
        
        /// <summary>
        /// Each async member takes exactly the arguments of its synchronous counterpart. Task
        /// replaces void and Task&lt;T&gt; replaces T.
        /// </summary>
        System.Threading.Tasks.Task DeleteGradingPeriodDescriptorByIdAsync(string id, string ifMatch = null);
        
        
        /// <summary>
        /// Wrapped async members end in AsyncWithHttpInfo throughout this interface.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteGradingPeriodDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>> DeletesGradingPeriodDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>>> DeletesGradingPeriodDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// gradingPeriodDescriptorId keeps the same position as in the synchronous getter, so
        /// argument lists carry over unchanged.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? gradingPeriodDescriptorId = default, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexGradingPeriodDescriptor>>> GetGradingPeriodDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? gradingPeriodDescriptorId = default, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Same optional ifNoneMatch and snapshotIdentifier as the synchronous by-id getter.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>> KeyChangesGradingPeriodDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>>> KeyChangesGradingPeriodDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Completes without a value, mirroring the void synchronous post.
        /// </summary>
        System.Threading.Tasks.Task PostGradingPeriodDescriptorAsync(RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostGradingPeriodDescriptorAsyncWithHttpInfo(RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        
        
        /// <summary>
        /// Takes the id separately from the body object, with an optional ifMatch, as in the
        /// synchronous put.
        /// </summary>
        System.Threading.Tasks.Task PutGradingPeriodDescriptorAsync(string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutGradingPeriodDescriptorAsyncWithHttpInfo(string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
