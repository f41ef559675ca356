/*
 * Declares four parallel contracts, for open staff positions, operational status descriptors,
 * organization departments and other name type descriptors. Each has the same twenty-four members:
 * twelve blocking calls and twelve Task-returning twins. Between them they cover delete by id, a
 * deleted-resources listing, a filtered listing, read by id, create and replace. Each operation
 * has a plain form that returns only the payload, or nothing, and a WithHttpInfo form typed as
 * ApiResponse<T> over that same payload type. All four extend IApiAccessor, so an implementing
 * class must also satisfy that interface's members.
 */
namespace RalvoBex.OdsApi.Api
{
    using RalvoBex.OdsApi.Client;
    using RalvoBex.OdsApi.Model;
    
    /// <summary>
    /// Every member here has a structural twin in the other three interfaces of this namespace.
    /// Only the model type and the filter parameters of the listing calls differ, so a change to
    /// one operation's shape needs the same edit in all four to keep them parallel.
    /// </summary>
    public interface IOpenStaffPositionsApi : RalvoBex.OdsApi.Client.IApiAccessor
    {
        /// <summary>
        /// The id is a string, while listing filters such as educationOrganizationId are int?, so
        /// this key is not interchangeable with those integer filters. ifMatch defaults to null; a
        /// caller that omits it passes null, and the implementing class decides what a null value
        /// means.
        /// </summary>
        void DeleteOpenStaffPositionById(string id, string ifMatch = null);
        /// <summary>
        /// Differs from the void form above only in its return type. ApiResponse&lt;object&gt;
        /// gives the caller the response wrapper even though the operation has no typed payload.
        /// </summary>
        RalvoBex.OdsApi.Client.ApiResponse<object> DeleteOpenStaffPositionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int? and the change-version bounds are long?, all defaulting to
        /// default(Nullable&lt;T&gt;), which is null. An omitted argument therefore arrives as null
        /// rather than 0, and a caller who wants an explicit zero must pass it. Unlike the filtered
        /// listing, this call has no totalCount parameter.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource> DeletesOpenStaffPositions(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesOpenStaffPositionsWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, string snapshotIdentifier = null);
        /// <summary>
        /// Takes sixteen optional parameters, and several adjacent ones share a type. The four
        /// descriptor filters are consecutive strings, datePosted and datePostingRemoved are
        /// consecutive DateTime? values, and id, positionTitle and snapshotIdentifier are three
        /// trailing strings. A positional call binds by order, so reordering any of these here
        /// would send values to the wrong filter without a compile error; named arguments at call
        /// sites avoid that.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexOpenStaffPosition> GetOpenStaffPositions(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string requisitionNumber = null, System.Nullable<int> educationOrganizationId = default, string employmentStatusDescriptor = null, string postingResultDescriptor = null, string programAssignmentDescriptor = null, string staffClassificationDescriptor = null, System.Nullable<System.DateTime> datePosted = default, System.Nullable<System.DateTime> datePostingRemoved = default, string id = null, string positionTitle = null, string snapshotIdentifier = null);
        /// <summary>
        /// Must keep exactly the parameter list and defaults of the plain listing above. C# takes
        /// default values from the type the call is made through, so a call via this interface uses
        /// these defaults even if an implementing class declares different ones.
        /// </summary>
        RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexOpenStaffPosition>> GetOpenStaffPositionsWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string requisitionNumber = null, System.Nullable<int> educationOrganizationId = default, string employmentStatusDescriptor = null, string postingResultDescriptor = null, string programAssignmentDescriptor = null, string staffClassificationDescriptor = null, System.Nullable<System.DateTime> datePosted = default, System.Nullable<System.DateTime> datePostingRemoved = default, string id = null, string positionTitle = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch appears only on the by-id reads, while ifMatch appears only on delete and
        /// replace, and create takes neither. snapshotIdentifier is optional on the by-id read, the
        /// filtered listing and the deleted-resources listing, but absent from delete, create and
        /// replace.
        /// </summary>
        RalvoBex.OdsApi.Model.RalvoBexOpenStaffPosition GetOpenStaffPositionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<RalvoBex.OdsApi.Model.RalvoBexOpenStaffPosition> GetOpenStaffPositionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model and no id parameter, unlike replace below, which receives
        /// the target id as a separate argument.
        /// </summary>
        void PostOpenStaffPosition(RalvoBex.OdsApi.Model.RalvoBexOpenStaffPosition openStaffPosition);
        RalvoBex.OdsApi.Client.ApiResponse<object> PostOpenStaffPositionWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexOpenStaffPosition openStaffPosition);
        /// <summary>
        /// Parameter order is id, then the model, then the optional ifMatch. Because ifMatch has a
        /// default, new optional parameters appended after it keep existing two-argument calls
        /// compiling, whereas inserting a parameter before it would not.
        /// </summary>
        void PutOpenStaffPosition(string id, RalvoBex.OdsApi.Model.RalvoBexOpenStaffPosition openStaffPosition, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> PutOpenStaffPositionWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexOpenStaffPosition openStaffPosition, string ifMatch = null);
        /// <summary>
        /// The async members mirror the sync ones one for one, with identical parameter lists and
        /// defaults. The non-generic Task forms correspond to the void sync calls, and the
        /// Task&lt;ApiResponse&lt;object&gt;&gt; forms to their WithHttpInfo twins. No member takes
        /// a CancellationToken, so a caller cannot request cancellation through this contract.
        /// </summary>
        System.Threading.Tasks.Task DeleteOpenStaffPositionByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// The suffix order is AsyncWithHttpInfo, not WithHttpInfoAsync, and the same order is used
        /// in all four interfaces. Implementations and callers must match this exact name.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> DeleteOpenStaffPositionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The element type DeletedResource is shared by the deleted-resources listing of every
        /// interface here. Code that consumes deletions can therefore treat the four resource kinds
        /// alike.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesOpenStaffPositionsAsync(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>>> DeletesOpenStaffPositionsAsyncWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, string snapshotIdentifier = null);
        /// <summary>
        /// Uses the same sixteen parameters in the same order as GetOpenStaffPositions. A change to
        /// one listing signature must be repeated in all four listing members (plain, WithHttpInfo
        /// and both async forms), or the sync and async contracts drift apart.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexOpenStaffPosition>> GetOpenStaffPositionsAsync(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string requisitionNumber = null, System.Nullable<int> educationOrganizationId = default, string employmentStatusDescriptor = null, string postingResultDescriptor = null, string programAssignmentDescriptor = null, string staffClassificationDescriptor = null, System.Nullable<System.DateTime> datePosted = default, System.Nullable<System.DateTime> datePostingRemoved = default, string id = null, string positionTitle = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexOpenStaffPosition>>> GetOpenStaffPositionsAsyncWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string requisitionNumber = null, System.Nullable<int> educationOrganizationId = default, string employmentStatusDescriptor = null, string postingResultDescriptor = null, string programAssignmentDescriptor = null, string staffClassificationDescriptor = null, System.Nullable<System.DateTime> datePosted = default, System.Nullable<System.DateTime> datePostingRemoved = default, string id = null, string positionTitle = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same three parameters as the blocking by-id read, with only the return wrapped in
        /// Task&lt;T&gt;. The id is required because it has no default, while ifNoneMatch and
        /// snapshotIdentifier may be omitted.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Model.RalvoBexOpenStaffPosition> GetOpenStaffPositionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<RalvoBex.OdsApi.Model.RalvoBexOpenStaffPosition>> GetOpenStaffPositionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a plain Task, so completion is the only result the caller observes, matching the
        /// void PostOpenStaffPosition.
        /// </summary>
        System.Threading.Tasks.Task PostOpenStaffPositionAsync(RalvoBex.OdsApi.Model.RalvoBexOpenStaffPosition openStaffPosition);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PostOpenStaffPositionAsyncWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexOpenStaffPosition openStaffPosition);
        /// <summary>
        /// Keeps the sync replace's argument order: id, model, then optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutOpenStaffPositionAsync(string id, RalvoBex.OdsApi.Model.RalvoBexOpenStaffPosition openStaffPosition, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PutOpenStaffPositionAsyncWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexOpenStaffPosition openStaffPosition, string ifMatch = null);
    }
    
    /// <summary>
    /// Compared with the open staff positions contract, the listing calls here take one
    /// resource-specific filter, the int? operationalStatusDescriptorId. They also keep the shared
    /// paging, change-version, totalCount and snapshotIdentifier parameters, and every other member
    /// has the same shape with only the model type swapped.
    /// </summary>
    public interface IOperationalStatusDescriptorsApi : RalvoBex.OdsApi.Client.IApiAccessor
    {
        /// <summary>
        /// Same shape as the other delete-by-id members: a required string id and an optional
        /// ifMatch that defaults to null.
        /// </summary>
        void DeleteOperationalStatusDescriptorById(string id, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> DeleteOperationalStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Parameter list is identical to the deleted-resources listing of every other interface
        /// here, including the absence of totalCount.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource> DeletesOperationalStatusDescriptors(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesOperationalStatusDescriptorsWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, string snapshotIdentifier = null);
        /// <summary>
        /// Takes seven parameters: offset, limit, the two change-version bounds, totalCount,
        /// operationalStatusDescriptorId and snapshotIdentifier. The descriptor filter is an int?,
        /// separate from the string id taken by the by-id calls, so the two cannot be passed for
        /// each other without a type error.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptors(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> operationalStatusDescriptorId = default, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> operationalStatusDescriptorId = default, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexOperationalStatusDescriptor rather than a list.
        /// </summary>
        RalvoBex.OdsApi.Model.RalvoBexOperationalStatusDescriptor GetOperationalStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<RalvoBex.OdsApi.Model.RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostOperationalStatusDescriptor(RalvoBex.OdsApi.Model.RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);
        RalvoBex.OdsApi.Client.ApiResponse<object> PostOperationalStatusDescriptorWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);
        /// <summary>
        /// The model type must match the interface, so a model from another resource kind here will
        /// not compile.
        /// </summary>
        void PutOperationalStatusDescriptor(string id, RalvoBex.OdsApi.Model.RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> PutOperationalStatusDescriptorWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteOperationalStatusDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> DeleteOperationalStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesOperationalStatusDescriptorsAsync(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>>> DeletesOperationalStatusDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, string snapshotIdentifier = null);
        /// <summary>
        /// Same seven parameters and defaults as the blocking listing above; keep the two lists
        /// identical when either changes.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsAsync(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> operationalStatusDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexOperationalStatusDescriptor>>> GetOperationalStatusDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> operationalStatusDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Model.RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<RalvoBex.OdsApi.Model.RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostOperationalStatusDescriptorAsync(RalvoBex.OdsApi.Model.RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PostOperationalStatusDescriptorAsyncWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);
        /// <summary>
        /// Mirrors PutOperationalStatusDescriptor's parameters; the Task carries no payload.
        /// </summary>
        System.Threading.Tasks.Task PutOperationalStatusDescriptorAsync(string id, RalvoBex.OdsApi.Model.RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PutOperationalStatusDescriptorAsyncWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null);
    }
    
    /// <summary>
    /// The listing calls here add three resource-specific filters: organizationDepartmentId,
    /// parentEducationOrganizationId and academicSubjectDescriptor. All other members follow the
    /// same twenty-four-member pattern as the rest of this namespace.
    /// </summary>
    public interface IOrganizationDepartmentsApi : RalvoBex.OdsApi.Client.IApiAccessor
    {
        /// <summary>
        /// Delete takes the string id, not the int? organizationDepartmentId accepted by the
        /// listing filter.
        /// </summary>
        void DeleteOrganizationDepartmentById(string id, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> DeleteOrganizationDepartmentByIdWithHttpInfo(string id, string ifMatch = null);
        System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource> DeletesOrganizationDepartments(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesOrganizationDepartmentsWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, string snapshotIdentifier = null);
        /// <summary>
        /// Takes nine parameters. organizationDepartmentId and parentEducationOrganizationId are
        /// adjacent int? parameters, so swapping them in a positional call still compiles and
        /// passes each value to the other filter. academicSubjectDescriptor is a string that
        /// defaults to null like the other string filters.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexOrganizationDepartment> GetOrganizationDepartments(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> organizationDepartmentId = default, System.Nullable<int> parentEducationOrganizationId = default, string academicSubjectDescriptor = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexOrganizationDepartment>> GetOrganizationDepartmentsWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> organizationDepartmentId = default, System.Nullable<int> parentEducationOrganizationId = default, string academicSubjectDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// The by-id read keeps the shared three-parameter shape; none of the listing filters apply
        /// here.
        /// </summary>
        RalvoBex.OdsApi.Model.RalvoBexOrganizationDepartment GetOrganizationDepartmentsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<RalvoBex.OdsApi.Model.RalvoBexOrganizationDepartment> GetOrganizationDepartmentsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostOrganizationDepartment(RalvoBex.OdsApi.Model.RalvoBexOrganizationDepartment organizationDepartment);
        RalvoBex.OdsApi.Client.ApiResponse<object> PostOrganizationDepartmentWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexOrganizationDepartment organizationDepartment);
        /// <summary>
        /// Replace takes the id separately from the RalvoBexOrganizationDepartment body, with
        /// ifMatch last and optional.
        /// </summary>
        void PutOrganizationDepartment(string id, RalvoBex.OdsApi.Model.RalvoBexOrganizationDepartment organizationDepartment, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> PutOrganizationDepartmentWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexOrganizationDepartment organizationDepartment, string ifMatch = null);
        System.Threading.Tasks.Task DeleteOrganizationDepartmentByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> DeleteOrganizationDepartmentByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesOrganizationDepartmentsAsync(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>>> DeletesOrganizationDepartmentsAsyncWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, string snapshotIdentifier = null);
        /// <summary>
        /// Same nine parameters, order and defaults as GetOrganizationDepartments; a change to
        /// either must be applied to both, and to their WithHttpInfo forms.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexOrganizationDepartment>> GetOrganizationDepartmentsAsync(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> organizationDepartmentId = default, System.Nullable<int> parentEducationOrganizationId = default, string academicSubjectDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexOrganizationDepartment>>> GetOrganizationDepartmentsAsyncWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> organizationDepartmentId = default, System.Nullable<int> parentEducationOrganizationId = default, string academicSubjectDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Model.RalvoBexOrganizationDepartment> GetOrganizationDepartmentsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<RalvoBex.OdsApi.Model.RalvoBexOrganizationDepartment>> GetOrganizationDepartmentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostOrganizationDepartmentAsync(RalvoBex.OdsApi.Model.RalvoBexOrganizationDepartment organizationDepartment);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PostOrganizationDepartmentAsyncWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexOrganizationDepartment organizationDepartment);
        /// <summary>
        /// The async replace keeps the id, body, ifMatch order of the blocking call.
        /// </summary>
        System.Threading.Tasks.Task PutOrganizationDepartmentAsync(string id, RalvoBex.OdsApi.Model.RalvoBexOrganizationDepartment organizationDepartment, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PutOrganizationDepartmentAsyncWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexOrganizationDepartment organizationDepartment, string ifMatch = null);
    }
    
    /// <summary>
    /// Matches the operational status descriptors contract in shape, with otherNameTypeDescriptorId
    /// as the only resource-specific listing filter.
    /// </summary>
    public interface IOtherNameTypeDescriptorsApi : RalvoBex.OdsApi.Client.IApiAccessor
    {
        /// <summary>
        /// Same delete signature as the other three interfaces: a required string id and an
        /// optional ifMatch.
        /// </summary>
        void DeleteOtherNameTypeDescriptorById(string id, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> DeleteOtherNameTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource> DeletesOtherNameTypeDescriptors(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesOtherNameTypeDescriptorsWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, string snapshotIdentifier = null);
        /// <summary>
        /// Takes seven parameters, the same as the operational status descriptor listing.
        /// otherNameTypeDescriptorId is an int? filter and stays null when omitted.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexOtherNameTypeDescriptor> GetOtherNameTypeDescriptors(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> otherNameTypeDescriptorId = default, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexOtherNameTypeDescriptor>> GetOtherNameTypeDescriptorsWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> otherNameTypeDescriptorId = default, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexOtherNameTypeDescriptor; ifNoneMatch and snapshotIdentifier default
        /// to null.
        /// </summary>
        RalvoBex.OdsApi.Model.RalvoBexOtherNameTypeDescriptor GetOtherNameTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<RalvoBex.OdsApi.Model.RalvoBexOtherNameTypeDescriptor> GetOtherNameTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model; there is no id argument and no precondition parameter.
        /// </summary>
        void PostOtherNameTypeDescriptor(RalvoBex.OdsApi.Model.RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);
        RalvoBex.OdsApi.Client.ApiResponse<object> PostOtherNameTypeDescriptorWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);
        /// <summary>
        /// Replace takes the target id as its first argument, separate from the model, followed by
        /// the optional ifMatch.
        /// </summary>
        void PutOtherNameTypeDescriptor(string id, RalvoBex.OdsApi.Model.RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> PutOtherNameTypeDescriptorWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteOtherNameTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> DeleteOtherNameTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesOtherNameTypeDescriptorsAsync(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>>> DeletesOtherNameTypeDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameters and defaults as GetOtherNameTypeDescriptors, returned as a Task over the
        /// list.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexOtherNameTypeDescriptor>> GetOtherNameTypeDescriptorsAsync(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> otherNameTypeDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexOtherNameTypeDescriptor>>> GetOtherNameTypeDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> otherNameTypeDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Model.RalvoBexOtherNameTypeDescriptor> GetOtherNameTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<RalvoBex.OdsApi.Model.RalvoBexOtherNameTypeDescriptor>> GetOtherNameTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The plain Task form gives the caller completion only;
        /// PostOtherNameTypeDescriptorAsyncWithHttpInfo below is the form that exposes the response
        /// wrapper.
        /// </summary>
        System.Threading.Tasks.Task PostOtherNameTypeDescriptorAsync(RalvoBex.OdsApi.Model.RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PostOtherNameTypeDescriptorAsyncWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);
        /// <summary>
        /// Last of the twenty-four members; like every async member here, it takes no
        /// CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task PutOtherNameTypeDescriptorAsync(string id, RalvoBex.OdsApi.Model.RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PutOtherNameTypeDescriptorAsyncWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);
    }
}
