/*
 * Declares the client contract for program assignment descriptors as six operations: a delete by
 * id, a query returning DeletedResource records, a list query, a get by id, a post and a put. Each
 * operation is offered in four forms. The plain form returns the bare result or nothing, and the
 * WithHttpInfo form wraps it in ApiResponse. The Async and AsyncWithHttpInfo forms return those
 * same two shapes inside a Task. All four forms of one operation take exactly the same parameters
 * in the same order, and the using directive lets Object in ApiResponse<Object> resolve to
 * System.Object.
 */
using System;

namespace DormeRel.Sdk.v3.Api.Descriptors {
    /// <summary>
    /// Any class implementing this interface must supply all twenty-four members plus whatever
    /// IApiAccessor requires, so adding a member here breaks every existing implementer until it is
    /// added there too.
    /// </summary>
    public interface IProgramAssignmentDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Takes the record's id as a string and an optional ifMatch string that defaults to null.
        /// The void return hands nothing back, so a caller needing any response detail must use the
        /// WithHttpInfo form below.
        /// </summary>
        void DeleteProgramAssignmentDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the void form, but the result is an ApiResponse whose type
        /// argument is Object, so no typed payload is declared for a delete.
        /// </summary>
        DormeRel.Sdk.Client.ApiResponse<Object> DeleteProgramAssignmentDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Every parameter is optional and nullable, so a bare call
        /// DeletesProgramAssignmentDescriptors() passes null for all five. Note that offset and
        /// limit are int? while the two change-version bounds are long?.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource> DeletesProgramAssignmentDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesProgramAssignmentDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same five filters as the deletes query plus totalCount and
        /// programAssignmentDescriptorId, inserted just before snapshotIdentifier. Because of that
        /// position, a positional call that supplies snapshotIdentifier must also pass both of the
        /// added arguments; named arguments such as snapshotIdentifier: s avoid that.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramAssignmentDescriptor> GetProgramAssignmentDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programAssignmentDescriptorId = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramAssignmentDescriptor>> GetProgramAssignmentDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programAssignmentDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the int? programAssignmentDescriptorId filter on the list query, the id here is a
        /// string, so a numeric id has to be converted before calling. Both ifNoneMatch and
        /// snapshotIdentifier default to null.
        /// </summary>
        DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramAssignmentDescriptor GetProgramAssignmentDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramAssignmentDescriptor> GetProgramAssignmentDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the descriptor body, with no id and no ifMatch, whereas put below needs
        /// a string id ahead of the body.
        /// </summary>
        void PostProgramAssignmentDescriptor (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor);
        DormeRel.Sdk.Client.ApiResponse<Object> PostProgramAssignmentDescriptorWithHttpInfo (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor);
        void PutProgramAssignmentDescriptor (string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<Object> PutProgramAssignmentDescriptorWithHttpInfo (string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous half mirrors the twelve synchronous members above one for one: Task
        /// stands in for void and Task&lt;T&gt; for a return of T, with no parameters added.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramAssignmentDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteProgramAssignmentDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesProgramAssignmentDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesProgramAssignmentDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramAssignmentDescriptor>> GetProgramAssignmentDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programAssignmentDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramAssignmentDescriptor>>> GetProgramAssignmentDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programAssignmentDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramAssignmentDescriptor> GetProgramAssignmentDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramAssignmentDescriptor>> GetProgramAssignmentDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostProgramAssignmentDescriptorAsync (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostProgramAssignmentDescriptorAsyncWithHttpInfo (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor);
        System.Threading.Tasks.Task PutProgramAssignmentDescriptorAsync (string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutProgramAssignmentDescriptorAsyncWithHttpInfo (string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramAssignmentDescriptor programAssignmentDescriptor, string ifMatch = null);
    }
}
