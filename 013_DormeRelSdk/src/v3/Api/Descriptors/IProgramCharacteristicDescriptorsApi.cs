/*
 * Defines what a program characteristic descriptor client must offer: a single-record delete, a
 * deleted-resource query, a list query, a single-record fetch, a post and a put, each declared
 * four times over. The four copies differ only in return shape (bare value or void, an ApiResponse
 * wrapper, or a Task around either) and never in parameters. Most inputs are nullable and
 * optional. The exceptions are the string id that the by-id and put calls require and the
 * descriptor body that post and put require.
 */
using System;

namespace DormeRel.Sdk.v3.Api.Descriptors {
    /// <summary>
    /// Default values on these optional parameters are copied into each call site when the caller
    /// compiles. Calls made through this interface use the defaults written here, not any the
    /// implementing class declares, so changing a default affects only code rebuilt against the new
    /// interface.
    /// </summary>
    public interface IProgramCharacteristicDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Because ifMatch is declared after id as an optional string,
        /// DeleteProgramCharacteristicDescriptorById(id) passes null for it.
        /// </summary>
        void DeleteProgramCharacteristicDescriptorById (string id, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<Object> DeleteProgramCharacteristicDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource items rather than RalvoBexProgramCharacteristicDescriptor, so
        /// deleted records come back as a different model type than the list query returns. This
        /// query has no totalCount or id filter.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource> DeletesProgramCharacteristicDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesProgramCharacteristicDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// With named arguments, GetProgramCharacteristicDescriptors(limit: 10, totalCount: true)
        /// sets two of the seven parameters. It leaves offset, both change-version bounds,
        /// programCharacteristicDescriptorId and snapshotIdentifier as null.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramCharacteristicDescriptor> GetProgramCharacteristicDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramCharacteristicDescriptor>> GetProgramCharacteristicDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single descriptor rather than a list, and its id is a string even though the
        /// list query filters on an int? id.
        /// </summary>
        DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramCharacteristicDescriptor GetProgramCharacteristicDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramCharacteristicDescriptor> GetProgramCharacteristicDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The body is the only parameter and it has no default, so every post call must pass a
        /// descriptor.
        /// </summary>
        void PostProgramCharacteristicDescriptor (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor);
        DormeRel.Sdk.Client.ApiResponse<Object> PostProgramCharacteristicDescriptorWithHttpInfo (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor);
        /// <summary>
        /// Put orders its parameters as id, body, ifMatch, so the optional ifMatch comes last and
        /// can be omitted while both earlier arguments are required.
        /// </summary>
        void PutProgramCharacteristicDescriptor (string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<Object> PutProgramCharacteristicDescriptorWithHttpInfo (string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each member is the Task-returning twin of a synchronous member above. It
        /// carries the same name with Async placed before any WithHttpInfo suffix, and has an
        /// identical parameter list.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramCharacteristicDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteProgramCharacteristicDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesProgramCharacteristicDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesProgramCharacteristicDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramCharacteristicDescriptor>> GetProgramCharacteristicDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramCharacteristicDescriptor>>> GetProgramCharacteristicDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramCharacteristicDescriptor> GetProgramCharacteristicDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramCharacteristicDescriptor>> GetProgramCharacteristicDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostProgramCharacteristicDescriptorAsync (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostProgramCharacteristicDescriptorAsyncWithHttpInfo (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor);
        System.Threading.Tasks.Task PutProgramCharacteristicDescriptorAsync (string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutProgramCharacteristicDescriptorAsyncWithHttpInfo (string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor, string ifMatch = null);
    }
}
