/*
 * Declares the client contract for credentials: the same seven operations in the same four forms
 * as the descriptor contracts, 28 members, with a far wider filter set on the list call. The
 * System import supplies DateTime for three date filters, while Task types are written out in full
 * as System.Threading.Tasks. As elsewhere, every optional parameter is nullable with a null
 * default, so an omitted filter arrives at the implementation as null.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers must provide all 28 members, and because GetCredentials has four forms with
    /// identical seventeen-parameter lists, a new filter must be added in all four places and in
    /// each implementing class.
    /// </summary>
    public interface ICredentialsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a string id, the same type as the id filter on GetCredentials, unlike the
        /// descriptor contracts, whose list filter is an int?.
        /// </summary>
        void DeleteCredentialById(string id, string ifMatch = null);
        ApiResponse<object> DeleteCredentialByIdWithHttpInfo(string id, string ifMatch = null);
        List<TrackedChangesRalvoBexCredentialDelete> DeletesCredentials(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCredentialDelete>> DeletesCredentialsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The widest filter set in these contracts: seventeen optional parameters, among them
        /// three DateTime? dates, a string id, and _namespace, which cannot be a plain namespace
        /// because that is a C# keyword. Nine parameters are strings, and six of them sit side by
        /// side, so a positional call that miscounts binds a value to the wrong filter without a
        /// compile error; passing filters by name avoids that.
        /// </summary>
        List<RalvoBexCredential> GetCredentials(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string stateOfIssueStateAbbreviationDescriptor = null, string credentialIdentifier = null, string credentialFieldDescriptor = null, string credentialTypeDescriptor = null, string teachingCredentialBasisDescriptor = null, string teachingCredentialDescriptor = null, DateTime? effectiveDate = null, DateTime? expirationDate = null, string id = null, DateTime? issuanceDate = null, string _namespace = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCredential>> GetCredentialsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string stateOfIssueStateAbbreviationDescriptor = null, string credentialIdentifier = null, string credentialFieldDescriptor = null, string credentialTypeDescriptor = null, string teachingCredentialBasisDescriptor = null, string teachingCredentialDescriptor = null, DateTime? effectiveDate = null, DateTime? expirationDate = null, string id = null, DateTime? issuanceDate = null, string _namespace = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id parameter here is required, whereas the same-named filter on GetCredentials is
        /// optional; ifNoneMatch and snapshotIdentifier may be left null.
        /// </summary>
        RalvoBexCredential GetCredentialsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCredential> GetCredentialsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes none of the credential filters that GetCredentials accepts, only paging,
        /// change-version bounds, totalCount and snapshotIdentifier.
        /// </summary>
        List<TrackedChangesRalvoBexCredentialKeyChange> KeyChangesCredentials(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCredentialKeyChange>> KeyChangesCredentialsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the RalvoBexCredential body and returns nothing;
        /// PostCredentialWithHttpInfo is the form that gives an ApiResponse back.
        /// </summary>
        void PostCredential(RalvoBexCredential credential);
        ApiResponse<object> PostCredentialWithHttpInfo(RalvoBexCredential credential);
        /// <summary>
        /// Replace takes the id, then the body, then an optional ifMatch, keeping the delete call's
        /// id-before-ifMatch order.
        /// </summary>
        void PutCredential(string id, RalvoBexCredential credential, string ifMatch = null);
        ApiResponse<object> PutCredentialWithHttpInfo(string id, RalvoBexCredential credential, string ifMatch = null);
        System.Threading.Tasks.Task DeleteCredentialByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCredentialByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCredentialDelete>> DeletesCredentialsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCredentialDelete>>> DeletesCredentialsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same seventeen parameters in the same order as GetCredentials; because all are optional
        /// and many are strings, named arguments keep async and sync calls aligned when filters are
        /// added or reordered.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexCredential>> GetCredentialsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string stateOfIssueStateAbbreviationDescriptor = null, string credentialIdentifier = null, string credentialFieldDescriptor = null, string credentialTypeDescriptor = null, string teachingCredentialBasisDescriptor = null, string teachingCredentialDescriptor = null, DateTime? effectiveDate = null, DateTime? expirationDate = null, string id = null, DateTime? issuanceDate = null, string _namespace = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCredential>>> GetCredentialsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string stateOfIssueStateAbbreviationDescriptor = null, string credentialIdentifier = null, string credentialFieldDescriptor = null, string credentialTypeDescriptor = null, string teachingCredentialBasisDescriptor = null, string teachingCredentialDescriptor = null, DateTime? effectiveDate = null, DateTime? expirationDate = null, string id = null, DateTime? issuanceDate = null, string _namespace = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexCredential> GetCredentialsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCredential>> GetCredentialsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCredentialKeyChange>> KeyChangesCredentialsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCredentialKeyChange>>> KeyChangesCredentialsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a plain Task, the async counterpart of the void PostCredential; its WithHttpInfo
        /// twin below yields Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostCredentialAsync(RalvoBexCredential credential);
        System.Threading.Tasks.Task<ApiResponse<object>> PostCredentialAsyncWithHttpInfo(RalvoBexCredential credential);
        System.Threading.Tasks.Task PutCredentialAsync(string id, RalvoBexCredential credential, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutCredentialAsyncWithHttpInfo(string id, RalvoBexCredential credential, string ifMatch = null);
    }
}
