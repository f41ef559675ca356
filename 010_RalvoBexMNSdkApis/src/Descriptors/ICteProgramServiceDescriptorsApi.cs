/*
 * Declares the seven-operation contract for CTE program service descriptors, each operation again
 * in four forms: plain, Async returning Task, WithHttpInfo returning ApiResponse, and the Async
 * WithHttpInfo combination. Optional parameters are written with null rather than default. For the
 * string and nullable types used here that is the same value, so callers see identical defaults.
 * Task is written unqualified because System.Threading.Tasks is imported.
 */
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor; the members below are the seven operations in their four forms.
    /// </summary>
    public interface ICteProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Method names use the uppercase CTE spelling, while the model types use Cte, so both
        /// spellings must be kept when calling or implementing. The ifMatch argument may be left
        /// null.
        /// </summary>
        void DeleteCTEProgramServiceDescriptorById(string id, string ifMatch = null);
        Task DeleteCTEProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;object&gt;, since the operation has no typed payload.
        /// </summary>
        ApiResponse<object> DeleteCTEProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteCTEProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Every argument is nullable and defaults to null. Their positional order is offset,
        /// limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexCteProgramServiceDescriptorDelete> DeletesCTEProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<System.Collections.Generic.List<TrackedChangesRalvoBexCteProgramServiceDescriptorDelete>> DeletesCTEProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexCteProgramServiceDescriptorDelete>> DeletesCTEProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexCteProgramServiceDescriptorDelete>>> DeletesCTEProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The extra filter is int? cteProgramServiceDescriptorId, which sits before
        /// snapshotIdentifier. The by-id methods take a string id instead, so the two are not
        /// interchangeable by type.
        /// </summary>
        System.Collections.Generic.List<RalvoBexCteProgramServiceDescriptor> GetCTEProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cteProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        Task<System.Collections.Generic.List<RalvoBexCteProgramServiceDescriptor>> GetCTEProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cteProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexCteProgramServiceDescriptor>> GetCTEProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cteProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<System.Collections.Generic.List<RalvoBexCteProgramServiceDescriptor>>> GetCTEProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cteProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Single-item lookup by string id with optional ifNoneMatch and snapshotIdentifier; the
        /// result is one RalvoBexCteProgramServiceDescriptor.
        /// </summary>
        RalvoBexCteProgramServiceDescriptor GetCTEProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<RalvoBexCteProgramServiceDescriptor> GetCTEProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCteProgramServiceDescriptor> GetCTEProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexCteProgramServiceDescriptor>> GetCTEProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Mirrors the Deletes parameters exactly, returning
        /// TrackedChangesRalvoBexCteProgramServiceDescriptorKeyChange items instead.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexCteProgramServiceDescriptorKeyChange> KeyChangesCTEProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<System.Collections.Generic.List<TrackedChangesRalvoBexCteProgramServiceDescriptorKeyChange>> KeyChangesCTEProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexCteProgramServiceDescriptorKeyChange>> KeyChangesCTEProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexCteProgramServiceDescriptorKeyChange>>> KeyChangesCTEProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only the descriptor body is supplied, with no id and no ifMatch.
        /// </summary>
        void PostCTEProgramServiceDescriptor(RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor);
        Task PostCTEProgramServiceDescriptorAsync(RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor);
        ApiResponse<object> PostCTEProgramServiceDescriptorWithHttpInfo(RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor);
        Task<ApiResponse<object>> PostCTEProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor);
        /// <summary>
        /// Takes the id, then the body, then an optional ifMatch; the plain form returns void, so
        /// use a WithHttpInfo form to see the response.
        /// </summary>
        void PutCTEProgramServiceDescriptor(string id, RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor, string ifMatch = null);
        Task PutCTEProgramServiceDescriptorAsync(string id, RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<object> PutCTEProgramServiceDescriptorWithHttpInfo(string id, RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutCTEProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor, string ifMatch = null);
    }
}
