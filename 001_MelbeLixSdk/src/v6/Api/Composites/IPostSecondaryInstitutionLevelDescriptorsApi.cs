/*
 * Declares the client contract for one resource collection, with seven operations: delete one by
 * id, list deletions, list records, fetch one by id, list key changes, create, and replace by id.
 * Each operation appears four times: a blocking call returning the plain result, a blocking call
 * returning that result inside MelbeLix.Sdk.Client.ApiResponse<T>, and Task-returning forms of
 * both. The three listings share the offset, limit, change-version, totalCount and
 * snapshotIdentifier parameters, which are optional and default to null, so a caller passes only
 * what it needs. Implementers must also provide the members of MelbeLix.Sdk.Client.IApiAccessor,
 * which this interface extends.
 */
using System;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public interface IPostSecondaryInstitutionLevelDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that needs the response wrapper has to use the WithHttpInfo
        /// form on the next line. ifMatch is optional and is null when omitted.
        /// </summary>
        void DeletePostSecondaryInstitutionLevelDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// The wrapper's type argument is Object because delete has no typed model to return.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<Object> DeletePostSecondaryInstitutionLevelDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, while the two change-version bounds are long?, so a bound
        /// above int range can still be passed. Positional arguments bind in declaration order: a
        /// call with (0, 100) sets offset 0 and limit 100 and leaves the other four null.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorDelete> DeletesPostSecondaryInstitutionLevelDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorDelete>> DeletesPostSecondaryInstitutionLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the two tracked-change listings, this one inserts
        /// postSecondaryInstitutionLevelDescriptorId before snapshotIdentifier, so
        /// snapshotIdentifier is the seventh parameter here but the sixth there. A positional call
        /// copied from the deletions listing would put a string where an int? is expected and fail
        /// to compile, so pass snapshotIdentifier by name.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitutionLevelDescriptor> GetPostSecondaryInstitutionLevelDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitutionLevelDescriptor>> GetPostSecondaryInstitutionLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is a string here, while the list filter above takes an int? id; they are separate
        /// parameters and a value of one cannot be passed as the other without conversion.
        /// ifNoneMatch and snapshotIdentifier default to null.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitutionLevelDescriptor GetPostSecondaryInstitutionLevelDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitutionLevelDescriptor> GetPostSecondaryInstitutionLevelDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameters, in the same order, as the deletions listing; only the element type of
        /// the returned list differs.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorKeyChange> KeyChangesPostSecondaryInstitutionLevelDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorKeyChange>> KeyChangesPostSecondaryInstitutionLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the model alone, with no id and no ifMatch, unlike Put below.
        /// </summary>
        void PostPostSecondaryInstitutionLevelDescriptor (MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostPostSecondaryInstitutionLevelDescriptorWithHttpInfo (MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor);
        /// <summary>
        /// id comes first and the model second. ifMatch is last and optional, so it can be left off
        /// without naming it.
        /// </summary>
        void PutPostSecondaryInstitutionLevelDescriptor (string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutPostSecondaryInstitutionLevelDescriptorWithHttpInfo (string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null);
        /// <summary>
        /// Task mirror of the synchronous delete; the Task carries no result value.
        /// </summary>
        System.Threading.Tasks.Task DeletePostSecondaryInstitutionLevelDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeletePostSecondaryInstitutionLevelDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorDelete>> DeletesPostSecondaryInstitutionLevelDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorDelete>>> DeletesPostSecondaryInstitutionLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Default values declared on this interface apply when the method is called through an
        /// IPostSecondaryInstitutionLevelDescriptorsApi reference. An implementing class may
        /// declare different defaults, and those apply only when the call is made through the class
        /// type.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitutionLevelDescriptor>> GetPostSecondaryInstitutionLevelDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitutionLevelDescriptor>>> GetPostSecondaryInstitutionLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitutionLevelDescriptor> GetPostSecondaryInstitutionLevelDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitutionLevelDescriptor>> GetPostSecondaryInstitutionLevelDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async form of the key-change listing, with the same six optional parameters as its
        /// blocking counterpart.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorKeyChange>> KeyChangesPostSecondaryInstitutionLevelDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorKeyChange>>> KeyChangesPostSecondaryInstitutionLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostPostSecondaryInstitutionLevelDescriptorAsync (MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostPostSecondaryInstitutionLevelDescriptorAsyncWithHttpInfo (MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor);
        /// <summary>
        /// Async Put keeps the blocking form's order: id, model, then the optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutPostSecondaryInstitutionLevelDescriptorAsync (string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null);
        /// <summary>
        /// Async wrapped members put Async before WithHttpInfo in their names, as this one does.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutPostSecondaryInstitutionLevelDescriptorAsyncWithHttpInfo (string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null);
    }
}
