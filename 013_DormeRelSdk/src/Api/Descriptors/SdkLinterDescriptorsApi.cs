/*
 * Declares two client contracts with the same shape. Each lists eight operations on a descriptor
 * model type, and each operation comes in four forms: a blocking call that yields the body, a
 * blocking call that yields an ApiResponse wrapper, and a Task-returning counterpart of each. The
 * two interfaces differ only in the model and tracked-change types they name, so a change to one
 * usually calls for the same change to the other. Both extend IApiAccessor. Every optional
 * parameter is nullable and defaults to null, so a caller sets only the arguments it needs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Any class implementing this interface must supply all 32 members, since none has a body
    /// here, and adding a member forces every implementer to change. Optional parameter defaults
    /// come from the declaration a call binds to. A caller going through this interface therefore
    /// gets these null defaults even if an implementing class declares different ones.
    /// </summary>
    public interface IAcademicHonorCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that needs the response details uses the WithHttpInfo form
        /// below. The id is required and ifMatch may be left null.
        /// </summary>
        void DeleteAcademicHonorCategoryDescriptorById(string id, string ifMatch = default);
        /// <summary>
        /// Takes the same arguments as the void form but returns an ApiResponse typed object, which
        /// matches the plain form having no body to return.
        /// </summary>
        ApiResponse<object> DeleteAcademicHonorCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = default);

        /// <summary>
        /// Pages through tracked delete records with int offset and limit. A change-version window
        /// given as long values narrows the records, and totalCount and useSnapshot are optional
        /// flags.
        /// </summary>
        List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete> DeletesAcademicHonorCategoryDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        /// <summary>
        /// Has the same parameter list as the plain form, in the same order. Keeping the two lists
        /// aligned lets a positional caller switch forms without editing its arguments.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>> DeletesAcademicHonorCategoryDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        /// <summary>
        /// The widest signature here. It accepts both an offset/limit pair and a pageToken/pageSize
        /// pair, a change-version window, and string and date filters. The effective dates are
        /// DateTime? so either bound can be left open, and _namespace carries a leading underscore
        /// because namespace is a reserved C# keyword.
        /// </summary>
        List<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptors(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        /// <summary>
        /// Mirrors the plain list call parameter for parameter. Reordering adjacent parameters of
        /// the same type would silently rebind positional arguments: swapping codeValue and
        /// description, both strings, would still compile while sending each value to the other
        /// parameter.
        /// </summary>
        ApiResponse<List<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsWithHttpInfo(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        /// <summary>
        /// Fetches one descriptor by its required id. The ifNoneMatch and useSnapshot arguments are
        /// optional and arrive as null when omitted.
        /// </summary>
        RalvoBexAcademicHonorCategoryDescriptor GetAcademicHonorCategoryDescriptorsById(string id, string ifNoneMatch = default, bool? useSnapshot = default);
        ApiResponse<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default, bool? useSnapshot = default);
        /// <summary>
        /// Takes a nullable int number instead of a paging pair and returns InlineResponse200
        /// rather than a descriptor list. It reuses the change-version window and field filters of
        /// the list call.
        /// </summary>
        InlineResponse200 GetAcademicHonorCategoryDescriptorsPartitions(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        ApiResponse<InlineResponse200> GetAcademicHonorCategoryDescriptorsPartitionsWithHttpInfo(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        /// <summary>
        /// Shares the exact six-parameter list of the tracked-delete call and differs only in the
        /// KeyChange record type it returns.
        /// </summary>
        List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange> KeyChangesAcademicHonorCategoryDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>> KeyChangesAcademicHonorCategoryDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// Creation takes only the model, with no id parameter, unlike the update call below. It
        /// returns nothing in its plain form.
        /// </summary>
        void PostAcademicHonorCategoryDescriptor(RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
        ApiResponse<object> PostAcademicHonorCategoryDescriptorWithHttpInfo(RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);

        /// <summary>
        /// Update requires both the id and the model. The optional ifMatch must stay after the
        /// required parameters, because C# requires optional parameters to come last.
        /// </summary>
        void PutAcademicHonorCategoryDescriptor(string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = default);
        ApiResponse<object> PutAcademicHonorCategoryDescriptorWithHttpInfo(string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = default);

        /// <summary>
        /// The asynchronous half begins here. Each member mirrors a synchronous one above with the
        /// same parameters, returning Task where that form returns void and Task&lt;T&gt; where it
        /// returns T.
        /// </summary>
        Task DeleteAcademicHonorCategoryDescriptorByIdAsync(string id, string ifMatch = default);
        /// <summary>
        /// Awaiting it yields the same ApiResponse&lt;object&gt; type that the synchronous
        /// WithHttpInfo form returns directly. In these names Async comes before WithHttpInfo.
        /// </summary>
        Task<ApiResponse<object>> DeleteAcademicHonorCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default);

        /// <summary>
        /// Awaiting it yields the list of tracked delete records. The defaults match the
        /// synchronous form, so omitted arguments arrive as null in both.
        /// </summary>
        Task<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>> DeletesAcademicHonorCategoryDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        Task<ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>>> DeletesAcademicHonorCategoryDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        /// <summary>
        /// Takes the same fifteen parameters as the synchronous list call. Keeping both signatures
        /// in step lets a caller move between blocking and awaited use without changing arguments.
        /// </summary>
        Task<List<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsAsync(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        Task<ApiResponse<List<RalvoBexAcademicHonorCategoryDescriptor>>> GetAcademicHonorCategoryDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        /// <summary>
        /// Asynchronous lookup by id whose awaited result is a single descriptor, not a list.
        /// </summary>
        Task<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = default, bool? useSnapshot = default);
        Task<ApiResponse<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, bool? useSnapshot = default);
        /// <summary>
        /// Awaited form of the partition call, still typed InlineResponse200 and still taking
        /// number rather than paging values.
        /// </summary>
        Task<InlineResponse200> GetAcademicHonorCategoryDescriptorsPartitionsAsync(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        Task<ApiResponse<InlineResponse200>> GetAcademicHonorCategoryDescriptorsPartitionsAsyncWithHttpInfo(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        /// <summary>
        /// Awaited tracked key-change listing that matches the synchronous one parameter for
        /// parameter.
        /// </summary>
        Task<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>> KeyChangesAcademicHonorCategoryDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        Task<ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>>> KeyChangesAcademicHonorCategoryDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// The returned Task carries no result value. The WithHttpInfo form below exposes the
        /// response wrapper instead.
        /// </summary>
        Task PostAcademicHonorCategoryDescriptorAsync(RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
        Task<ApiResponse<object>> PostAcademicHonorCategoryDescriptorAsyncWithHttpInfo(RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);

        /// <summary>
        /// Awaited update with the same required id and model and the same optional trailing
        /// ifMatch.
        /// </summary>
        Task PutAcademicHonorCategoryDescriptorAsync(string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = default);
        Task<ApiResponse<object>> PutAcademicHonorCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = default);
    }
    /// <summary>
    /// Declares the same eight operations in the same four forms as the honor-category contract
    /// above, with AcademicSubject model and tracked-change types in their place. Like that
    /// contract, it must be implemented in full.
    /// </summary>
    public interface IAcademicSubjectDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Plain delete by id that returns nothing. The paired WithHttpInfo form supplies the
        /// ApiResponse&lt;object&gt; wrapper.
        /// </summary>
        void DeleteAcademicSubjectDescriptorById(string id, string ifMatch = default);
        ApiResponse<object> DeleteAcademicSubjectDescriptorByIdWithHttpInfo(string id, string ifMatch = default);

        /// <summary>
        /// Its paging and change-version parameters match the honor-category delete listing
        /// exactly, so one set of arguments can drive both calls.
        /// </summary>
        List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete> DeletesAcademicSubjectDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>> DeletesAcademicSubjectDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        /// <summary>
        /// Accepts the same paging pairs and filters as the honor-category list call. Only the
        /// element type of the returned list differs.
        /// </summary>
        List<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptors(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        ApiResponse<List<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsWithHttpInfo(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        /// <summary>
        /// Single-subject lookup by required id, with optional ifNoneMatch and useSnapshot.
        /// </summary>
        RalvoBexAcademicSubjectDescriptor GetAcademicSubjectDescriptorsById(string id, string ifNoneMatch = default, bool? useSnapshot = default);
        ApiResponse<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default, bool? useSnapshot = default);
        /// <summary>
        /// Returns the same InlineResponse200 type as the honor-category partition call, so both
        /// contracts share that response type.
        /// </summary>
        InlineResponse200 GetAcademicSubjectDescriptorsPartitions(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        ApiResponse<InlineResponse200> GetAcademicSubjectDescriptorsPartitionsWithHttpInfo(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        /// <summary>
        /// Returns key-change records for subjects and takes the six parameters used by the delete
        /// listing.
        /// </summary>
        List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange> KeyChangesAcademicSubjectDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>> KeyChangesAcademicSubjectDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// Creation takes the subject model alone and returns nothing, with no id parameter.
        /// </summary>
        void PostAcademicSubjectDescriptor(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        ApiResponse<object> PostAcademicSubjectDescriptorWithHttpInfo(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);

        /// <summary>
        /// Update by id, with ifMatch as the optional trailing argument.
        /// </summary>
        void PutAcademicSubjectDescriptor(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = default);
        ApiResponse<object> PutAcademicSubjectDescriptorWithHttpInfo(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = default);

        /// <summary>
        /// The asynchronous counterparts for subjects start here and follow the same Task mapping
        /// as the honor-category block.
        /// </summary>
        Task DeleteAcademicSubjectDescriptorByIdAsync(string id, string ifMatch = default);
        Task<ApiResponse<object>> DeleteAcademicSubjectDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default);

        Task<List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>> DeletesAcademicSubjectDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        Task<ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>>> DeletesAcademicSubjectDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        /// <summary>
        /// Awaited subject list call with all fifteen parameters optional, so every one may be left
        /// null.
        /// </summary>
        Task<List<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsAsync(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        Task<ApiResponse<List<RalvoBexAcademicSubjectDescriptor>>> GetAcademicSubjectDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        Task<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptorsByIdAsync(string id, string ifNoneMatch = default, bool? useSnapshot = default);
        Task<ApiResponse<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, bool? useSnapshot = default);
        Task<InlineResponse200> GetAcademicSubjectDescriptorsPartitionsAsync(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        Task<ApiResponse<InlineResponse200>> GetAcademicSubjectDescriptorsPartitionsAsyncWithHttpInfo(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, DateTime? effectiveBeginDate = default, DateTime? effectiveEndDate = default, string id = default, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        /// <summary>
        /// Awaited key-change listing for subjects with the six shared paging and version
        /// parameters.
        /// </summary>
        Task<List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>> KeyChangesAcademicSubjectDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        Task<ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>>> KeyChangesAcademicSubjectDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        Task PostAcademicSubjectDescriptorAsync(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        Task<ApiResponse<object>> PostAcademicSubjectDescriptorAsyncWithHttpInfo(RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);

        /// <summary>
        /// Awaited subject update. Callers may pass arguments such as ifMatch by name, so renaming
        /// a parameter here breaks them even when the types and order stay the same.
        /// </summary>
        Task PutAcademicSubjectDescriptorAsync(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = default);
        Task<ApiResponse<object>> PutAcademicSubjectDescriptorAsyncWithHttpInfo(string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = default);
    }
}
