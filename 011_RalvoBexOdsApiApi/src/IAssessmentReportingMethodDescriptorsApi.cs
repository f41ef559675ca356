/*
 * Declares the client contract for assessment reporting method descriptor records as six
 * operations: delete one by id, list deletions, list records, fetch one by id, create, and
 * replace. Each operation comes in four forms: a blocking call that returns the payload, a
 * blocking call that returns it wrapped in ApiResponse, and Task-returning versions of both. Every
 * form of an operation takes the same parameters. Record-carrying operations exchange
 * RalvoBexAssessmentReportingMethodDescriptor objects, while the deletion listing yields
 * DeletedResource items. Every optional argument is a nullable type or string that defaults to
 * null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Inheriting IApiAccessor means an implementing class must provide that interface's members as
    /// well as the twenty-four declared here.
    /// </summary>
    public interface IAssessmentReportingMethodDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a required string and ifMatch may be left out. C# copies default argument
        /// values into each caller at compile time, so changing a default here takes effect only
        /// once callers are rebuilt.
        /// </summary>
        void DeleteAssessmentReportingMethodDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the void form. Because that form has no body to hand back, the
        /// wrapped result is typed ApiResponse&lt;Object&gt; rather than a typed payload.
        /// </summary>
        ApiResponse<Object> DeleteAssessmentReportingMethodDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Returns DeletedResource entries rather than descriptor records, and unlike the record
        /// listing it accepts no totalCount or field filter. Offset and limit are int?, but the
        /// change-version bounds are long?, so a stored version value needs a 64-bit variable.
        /// </summary>
        List<DeletedResource> DeletesAssessmentReportingMethodDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesAssessmentReportingMethodDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// The only field filter is an int? descriptor id, which differs in type from the string id
        /// taken by the by-id fetch, so the two identifiers are not interchangeable. Passing null
        /// for any argument is the same as omitting it.
        /// </summary>
        List<RalvoBexAssessmentReportingMethodDescriptor> GetAssessmentReportingMethodDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentReportingMethodDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexAssessmentReportingMethodDescriptor>> GetAssessmentReportingMethodDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentReportingMethodDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Delete and replace take ifMatch, but this read takes ifNoneMatch together with an
        /// optional snapshotIdentifier.
        /// </summary>
        RalvoBexAssessmentReportingMethodDescriptor GetAssessmentReportingMethodDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexAssessmentReportingMethodDescriptor> GetAssessmentReportingMethodDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes only the record with no separate id, whereas replace takes the id apart
        /// from the record body.
        /// </summary>
        void PostAssessmentReportingMethodDescriptor (RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor);

        ApiResponse<Object> PostAssessmentReportingMethodDescriptorWithHttpInfo (RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor);

        void PutAssessmentReportingMethodDescriptor (string id, RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor, string ifMatch = null);

        ApiResponse<Object> PutAssessmentReportingMethodDescriptorWithHttpInfo (string id, RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor, string ifMatch = null);

        /// <summary>
        /// Each Task-returning method repeats its blocking twin's parameter list and defaults. A
        /// parameter change must therefore be made in all four forms of an operation to keep them
        /// aligned.
        /// </summary>
        Task DeleteAssessmentReportingMethodDescriptorByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteAssessmentReportingMethodDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesAssessmentReportingMethodDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<DeletedResource>>> DeletesAssessmentReportingMethodDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexAssessmentReportingMethodDescriptor>> GetAssessmentReportingMethodDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentReportingMethodDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexAssessmentReportingMethodDescriptor>>> GetAssessmentReportingMethodDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentReportingMethodDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexAssessmentReportingMethodDescriptor> GetAssessmentReportingMethodDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexAssessmentReportingMethodDescriptor>> GetAssessmentReportingMethodDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostAssessmentReportingMethodDescriptorAsync (RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor);

        Task<ApiResponse<Object>> PostAssessmentReportingMethodDescriptorAsyncWithHttpInfo (RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor);
        Task PutAssessmentReportingMethodDescriptorAsync (string id, RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutAssessmentReportingMethodDescriptorAsyncWithHttpInfo (string id, RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor, string ifMatch = null);
    }
}
