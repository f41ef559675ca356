/*
 * Declares four parallel client contracts, one per descriptor resource, each extending
 * IApiAccessor and typed to its own RalvoBex model class. Every interface offers the same six
 * operations: delete by id, list deletions, list, get by id, create and update. Each operation
 * appears in four forms: plain or WithHttpInfo, and synchronous or Task-returning. Plain forms
 * return only the model, a list of models, or nothing. WithHttpInfo forms wrap that result in
 * ApiResponse, using object where the plain form is void. The contracts hold no state and require
 * no call order.
 */
namespace MelbeLix.Sdk.v3.Api.Descriptors {
    /// <summary>
    /// Contract for teaching-credential descriptors. An implementing class must supply all 24
    /// members below, plus whatever IApiAccessor declares. The four forms of an operation share
    /// their parameter lists, so a signature change is normally mirrored across its three siblings.
    /// </summary>
    public interface ITeachingCredentialDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor {
        /// <summary>
        /// ifMatch defaults to null, so callers may omit it. C# binds the default at the call site
        /// from the static type, so a caller holding the concrete class gets that class's default
        /// instead of this one.
        /// </summary>
        void DeleteTeachingCredentialDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the plain delete but returns ApiResponse&lt;object&gt; in place
        /// of void, so a caller needing the wrapped response uses this form.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<object> DeleteTeachingCredentialDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of the full descriptor model, the same element type as the listing call.
        /// All four filters are int? defaulting to null. Positionally,
        /// DeletesTeachingCredentialDescriptors(0, 25) sets offset 0 and limit 25 and leaves both
        /// change-version bounds null.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTeachingCredentialDescriptor> DeletesTeachingCredentialDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        /// <summary>
        /// Has the same four nullable filters in the same order as the plain deletes listing, with
        /// the list wrapped in ApiResponse.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTeachingCredentialDescriptor>> DeletesTeachingCredentialDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        /// <summary>
        /// Shares its first four parameters, in the same order, with the deletes listing, then adds
        /// totalCount and a numeric id filter. Callers may pass these positionally, so inserting a
        /// parameter anywhere but the end would rebind or break existing calls; appending keeps
        /// them intact.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTeachingCredentialDescriptor> GetTeachingCredentialDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? teachingCredentialDescriptorId = default(int?));
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTeachingCredentialDescriptor>> GetTeachingCredentialDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? teachingCredentialDescriptorId = default(int?));
        /// <summary>
        /// Takes the id as a string, unlike the int? filter on the listing call, so the two values
        /// are not interchangeable without conversion. ifNoneMatch defaults to null and may be
        /// omitted.
        /// </summary>
        MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTeachingCredentialDescriptor GetTeachingCredentialDescriptorsById(string id, string ifNoneMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTeachingCredentialDescriptor> GetTeachingCredentialDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creation takes only the model, with no id and no optional parameter, whereas the update
        /// below requires both an id and a model.
        /// </summary>
        void PostTeachingCredentialDescriptor(MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor);
        MelbeLix.Sdk.Client.ApiResponse<object> PostTeachingCredentialDescriptorWithHttpInfo(MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor);
        /// <summary>
        /// The id comes first and the model second. ifMatch is the only optional parameter and must
        /// stay last, because C# requires optional parameters to follow required ones.
        /// </summary>
        void PutTeachingCredentialDescriptor(string id, MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<object> PutTeachingCredentialDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor, string ifMatch = null);
        /// <summary>
        /// Async twin of the plain delete with identical parameters. It returns a bare Task, so
        /// completion is observed only by awaiting it.
        /// </summary>
        System.Threading.Tasks.Task DeleteTeachingCredentialDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// In these names the Async suffix comes before WithHttpInfo, which matters when searching
        /// for or adding members.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteTeachingCredentialDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Awaiting this yields the same List type that the synchronous deletes listing returns;
        /// the filters keep the same order and null defaults.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTeachingCredentialDescriptor>> DeletesTeachingCredentialDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTeachingCredentialDescriptor>>> DeletesTeachingCredentialDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        /// <summary>
        /// Task-wrapped listing with all six optional filters. For example,
        /// GetTeachingCredentialDescriptorsAsync(limit: 10, totalCount: true) leaves offset, both
        /// change-version bounds and the id filter null.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTeachingCredentialDescriptor>> GetTeachingCredentialDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? teachingCredentialDescriptorId = default(int?));
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTeachingCredentialDescriptor>>> GetTeachingCredentialDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? teachingCredentialDescriptorId = default(int?));
        /// <summary>
        /// Async single fetch. Awaiting it yields one RalvoBexTeachingCredentialDescriptor rather
        /// than a list.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTeachingCredentialDescriptor> GetTeachingCredentialDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTeachingCredentialDescriptor>> GetTeachingCredentialDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Async create with a bare Task result. The model is the only argument, as in the
        /// synchronous create.
        /// </summary>
        System.Threading.Tasks.Task PostTeachingCredentialDescriptorAsync(MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostTeachingCredentialDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor);
        /// <summary>
        /// Async update. ifMatch stays last and optional, matching the synchronous update's
        /// parameter order.
        /// </summary>
        System.Threading.Tasks.Task PutTeachingCredentialDescriptorAsync(string id, MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor, string ifMatch = null);
        /// <summary>
        /// Last member of this contract. It mirrors PutTeachingCredentialDescriptorWithHttpInfo,
        /// with the ApiResponse&lt;object&gt; wrapped in a Task.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutTeachingCredentialDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor, string ifMatch = null);
    }
}
namespace MelbeLix.Sdk.v3.Api.Descriptors {
    /// <summary>
    /// Contract for technical-skills-assessment descriptors, member for member the same shape as
    /// the teaching-credential contract with its own model substituted. The interfaces share no
    /// base beyond IApiAccessor, so callers cannot handle both through these members
    /// polymorphically.
    /// </summary>
    public interface ITechnicalSkillsAssessmentDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor {
        /// <summary>
        /// The id is a string and ifMatch defaults to null. Calls through this interface type use
        /// that null default even if an implementing class declares another.
        /// </summary>
        void DeleteTechnicalSkillsAssessmentDescriptorById(string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<object> DeleteTechnicalSkillsAssessmentDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Has no totalCount or id filter, unlike the listing below. Only paging and the two
        /// change-version bounds apply, and each is null when omitted.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTechnicalSkillsAssessmentDescriptor> DeletesTechnicalSkillsAssessmentDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTechnicalSkillsAssessmentDescriptor>> DeletesTechnicalSkillsAssessmentDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        /// <summary>
        /// The filter parameter is named technicalSkillsAssessmentDescriptorId, so named-argument
        /// calls must use this exact spelling. Passing teachingCredentialDescriptorId here fails to
        /// compile.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTechnicalSkillsAssessmentDescriptor> GetTechnicalSkillsAssessmentDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? technicalSkillsAssessmentDescriptorId = default(int?));
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTechnicalSkillsAssessmentDescriptor>> GetTechnicalSkillsAssessmentDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? technicalSkillsAssessmentDescriptorId = default(int?));
        /// <summary>
        /// Returns a single model. The string id differs in type from the int? filter on the
        /// listing call.
        /// </summary>
        MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTechnicalSkillsAssessmentDescriptor GetTechnicalSkillsAssessmentDescriptorsById(string id, string ifNoneMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTechnicalSkillsAssessmentDescriptor> GetTechnicalSkillsAssessmentDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes just the model. Its WithHttpInfo sibling returns ApiResponse&lt;object&gt;
        /// because this form returns nothing.
        /// </summary>
        void PostTechnicalSkillsAssessmentDescriptor(MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor);
        MelbeLix.Sdk.Client.ApiResponse<object> PostTechnicalSkillsAssessmentDescriptorWithHttpInfo(MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor);
        /// <summary>
        /// Update takes id, then model, then the optional ifMatch. Reordering these would break
        /// positional callers of every implementation.
        /// </summary>
        void PutTechnicalSkillsAssessmentDescriptor(string id, MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<object> PutTechnicalSkillsAssessmentDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor, string ifMatch = null);
        /// <summary>
        /// Async delete with a bare Task result. Its parameters match the synchronous form exactly.
        /// </summary>
        System.Threading.Tasks.Task DeleteTechnicalSkillsAssessmentDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteTechnicalSkillsAssessmentDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Async deletes listing. Awaiting it yields
        /// List&lt;RalvoBexTechnicalSkillsAssessmentDescriptor&gt;.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTechnicalSkillsAssessmentDescriptor>> DeletesTechnicalSkillsAssessmentDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTechnicalSkillsAssessmentDescriptor>>> DeletesTechnicalSkillsAssessmentDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        /// <summary>
        /// Async listing with six optional filters in the same order as the synchronous version, so
        /// positional arguments carry across unchanged.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTechnicalSkillsAssessmentDescriptor>> GetTechnicalSkillsAssessmentDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? technicalSkillsAssessmentDescriptorId = default(int?));
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTechnicalSkillsAssessmentDescriptor>>> GetTechnicalSkillsAssessmentDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? technicalSkillsAssessmentDescriptorId = default(int?));
        /// <summary>
        /// Async single fetch. ifNoneMatch is the optional trailing argument.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTechnicalSkillsAssessmentDescriptor> GetTechnicalSkillsAssessmentDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTechnicalSkillsAssessmentDescriptor>> GetTechnicalSkillsAssessmentDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Async create returning a bare Task.
        /// </summary>
        System.Threading.Tasks.Task PostTechnicalSkillsAssessmentDescriptorAsync(MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostTechnicalSkillsAssessmentDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor);
        /// <summary>
        /// Async update. Its parameter order matches PutTechnicalSkillsAssessmentDescriptor.
        /// </summary>
        System.Threading.Tasks.Task PutTechnicalSkillsAssessmentDescriptorAsync(string id, MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor, string ifMatch = null);
        /// <summary>
        /// Final member here. It returns the update's ApiResponse&lt;object&gt; inside a Task.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutTechnicalSkillsAssessmentDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTechnicalSkillsAssessmentDescriptor technicalSkillsAssessmentDescriptor, string ifMatch = null);
    }
}
namespace MelbeLix.Sdk.v3.Api.Descriptors {
    /// <summary>
    /// Contract for telephone-number-type descriptors, with the same 24-member layout and
    /// RalvoBexTelephoneNumberTypeDescriptor as the model in every typed slot.
    /// </summary>
    public interface ITelephoneNumberTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor {
        /// <summary>
        /// Deletes by string id. ifMatch may be omitted and then arrives as null when called
        /// through this interface.
        /// </summary>
        void DeleteTelephoneNumberTypeDescriptorById(string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<object> DeleteTelephoneNumberTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every filter is nullable, so calling with no arguments passes null for offset, limit,
        /// minChangeVersion and maxChangeVersion alike.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTelephoneNumberTypeDescriptor> DeletesTelephoneNumberTypeDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTelephoneNumberTypeDescriptor>> DeletesTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        /// <summary>
        /// The trailing filter is the int? telephoneNumberTypeDescriptorId. With totalCount, it is
        /// one of the two parameters the deletes listing lacks.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTelephoneNumberTypeDescriptor> GetTelephoneNumberTypeDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? telephoneNumberTypeDescriptorId = default(int?));
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTelephoneNumberTypeDescriptor>> GetTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? telephoneNumberTypeDescriptorId = default(int?));
        /// <summary>
        /// Fetches one telephone-number-type descriptor by string id, with ifNoneMatch optional.
        /// </summary>
        MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTelephoneNumberTypeDescriptor GetTelephoneNumberTypeDescriptorsById(string id, string ifNoneMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTelephoneNumberTypeDescriptor> GetTelephoneNumberTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes the model alone. Any identifier it carries travels inside the object, not
        /// as a separate argument.
        /// </summary>
        void PostTelephoneNumberTypeDescriptor(MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor);
        MelbeLix.Sdk.Client.ApiResponse<object> PostTelephoneNumberTypeDescriptorWithHttpInfo(MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor);
        /// <summary>
        /// Update pairs the string id with the model. ifMatch is optional and last.
        /// </summary>
        void PutTelephoneNumberTypeDescriptor(string id, MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<object> PutTelephoneNumberTypeDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Async delete; awaiting the Task gives no value.
        /// </summary>
        System.Threading.Tasks.Task DeleteTelephoneNumberTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteTelephoneNumberTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Async deletes listing. It keeps the four-filter order of the synchronous form.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTelephoneNumberTypeDescriptor>> DeletesTelephoneNumberTypeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTelephoneNumberTypeDescriptor>>> DeletesTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        /// <summary>
        /// Async listing. Awaiting it yields List&lt;RalvoBexTelephoneNumberTypeDescriptor&gt;,
        /// with the same six optional filters as GetTelephoneNumberTypeDescriptors.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTelephoneNumberTypeDescriptor>> GetTelephoneNumberTypeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? telephoneNumberTypeDescriptorId = default(int?));
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTelephoneNumberTypeDescriptor>>> GetTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? telephoneNumberTypeDescriptorId = default(int?));
        /// <summary>
        /// Async fetch by id. The result is a single model, not a list.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTelephoneNumberTypeDescriptor> GetTelephoneNumberTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTelephoneNumberTypeDescriptor>> GetTelephoneNumberTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Async create with a bare Task result.
        /// </summary>
        System.Threading.Tasks.Task PostTelephoneNumberTypeDescriptorAsync(MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostTelephoneNumberTypeDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor);
        /// <summary>
        /// Async update with the same id, model and optional ifMatch order as the synchronous
        /// version.
        /// </summary>
        System.Threading.Tasks.Task PutTelephoneNumberTypeDescriptorAsync(string id, MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutTelephoneNumberTypeDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null);
    }
}
namespace MelbeLix.Sdk.v3.Api.Descriptors {
    /// <summary>
    /// Contract for term descriptors, repeating the 24-member layout once more with
    /// RalvoBexTermDescriptor. Shorter parameter names such as termDescriptor and termDescriptorId
    /// are what named-argument callers must spell.
    /// </summary>
    public interface ITermDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor {
        /// <summary>
        /// The string id is required. ifMatch is null unless given.
        /// </summary>
        void DeleteTermDescriptorById(string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<object> DeleteTermDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deletes listing for terms, taking only the four paging and change-version filters.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTermDescriptor> DeletesTermDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTermDescriptor>> DeletesTermDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        /// <summary>
        /// Listing for terms. For example, GetTermDescriptors(20, 20, totalCount: true) sets offset
        /// 20 and limit 20 and leaves both change-version bounds and termDescriptorId null.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTermDescriptor> GetTermDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? termDescriptorId = default(int?));
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTermDescriptor>> GetTermDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? termDescriptorId = default(int?));
        /// <summary>
        /// Single term descriptor by string id, with ifNoneMatch optional.
        /// </summary>
        MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTermDescriptor GetTermDescriptorsById(string id, string ifNoneMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTermDescriptor> GetTermDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes only the termDescriptor model.
        /// </summary>
        void PostTermDescriptor(MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTermDescriptor termDescriptor);
        MelbeLix.Sdk.Client.ApiResponse<object> PostTermDescriptorWithHttpInfo(MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTermDescriptor termDescriptor);
        /// <summary>
        /// Update needs both the string id and the model, with ifMatch as the optional trailing
        /// argument.
        /// </summary>
        void PutTermDescriptor(string id, MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTermDescriptor termDescriptor, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<object> PutTermDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTermDescriptor termDescriptor, string ifMatch = null);
        /// <summary>
        /// Async delete with parameters identical to DeleteTermDescriptorById.
        /// </summary>
        System.Threading.Tasks.Task DeleteTermDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteTermDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Async deletes listing. Awaiting it yields List&lt;RalvoBexTermDescriptor&gt;.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTermDescriptor>> DeletesTermDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTermDescriptor>>> DeletesTermDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        /// <summary>
        /// Async listing with the same six optional filters in the same order as
        /// GetTermDescriptors.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTermDescriptor>> GetTermDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? termDescriptorId = default(int?));
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTermDescriptor>>> GetTermDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? termDescriptorId = default(int?));
        /// <summary>
        /// Async fetch by id that resolves to one RalvoBexTermDescriptor.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTermDescriptor> GetTermDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTermDescriptor>> GetTermDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Async create. The returned Task carries no value.
        /// </summary>
        System.Threading.Tasks.Task PostTermDescriptorAsync(MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTermDescriptor termDescriptor);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostTermDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTermDescriptor termDescriptor);
        /// <summary>
        /// Async update. Its parameter order matches PutTermDescriptor.
        /// </summary>
        System.Threading.Tasks.Task PutTermDescriptorAsync(string id, MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTermDescriptor termDescriptor, string ifMatch = null);
        /// <summary>
        /// Last member of the term contract. It wraps the update's ApiResponse&lt;object&gt; in a
        /// Task, as the other three contracts do.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutTermDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v3.Models.Descriptors.RalvoBexTermDescriptor termDescriptor, string ifMatch = null);
    }
}
