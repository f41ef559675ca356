/*
 * Declares three client contracts, one each for the license type, limited English proficiency and
 * local education agency category descriptor resources, and each extends
 * MelbeLix.Sdk.Client.IApiAccessor. Each contract offers the same seven operations on its
 * resource: delete by id, list deletes, list items, get by id, list key changes, post and put.
 * Each operation comes in four forms (plain, WithHttpInfo, Async and AsyncWithHttpInfo), and the
 * four forms share one parameter list. The WithHttpInfo forms return an ApiResponse wrapper around
 * what the plain form returns, with object standing in where the plain form returns nothing. Ids
 * are strings and every query filter is a nullable value that defaults to null, so a caller passes
 * only the filters it needs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;


namespace MelbeLix.Sdk.v6.Api.Descriptors
{   
    /// <summary>
    /// Contract for the license type descriptor resource; an implementing class must also meet
    /// IApiAccessor. Its 28 members are seven operations times four forms. Because the forms of one
    /// operation share a parameter list, a change to one form's parameters has to be repeated in
    /// the other three and in the two sibling interfaces below, or callers that switch forms will
    /// stop compiling.
    /// </summary>
    public interface ILicenseTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        
        
        
        /// <summary>
        /// Deletes by string id and returns nothing, so this form reports nothing back to the
        /// caller beyond returning. ifMatch is an optional string that stays null unless given. Use
        /// the WithHttpInfo twin when the response wrapper is wanted.
        /// </summary>
        void DeleteLicenseTypeDescriptorById(string id, string ifMatch = null);
        
        
        
        
        /// <summary>
        /// Same two parameters as the void delete, but it returns ApiResponse&lt;object&gt;. The
        /// type argument is object because a delete declares no typed body.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<object> DeleteLicenseTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        
        
        
        
        /// <summary>
        /// Returns TrackedChangesRalvoBexLicenseTypeDescriptorDelete records, not descriptors.
        /// offset and limit are int?, the two change-version bounds are long? (so a value past int
        /// range such as 3000000000 still fits), and totalCount is bool?. There is no descriptor-id
        /// filter here, so the sixth positional argument is snapshotIdentifier.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLicenseTypeDescriptorDelete> DeletesLicenseTypeDescriptors(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// ApiResponse twin of the deletes list. Its parameter order must stay identical to the
        /// plain form so positional arguments keep binding the same way.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLicenseTypeDescriptorDelete>> DeletesLicenseTypeDescriptorsWithHttpInfo(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// The only list operation with an extra filter: licenseTypeDescriptorId (int?), placed
        /// before snapshotIdentifier. So GetLicenseTypeDescriptors(0, 25, null, null, true, 7)
        /// binds 7 to the id filter, and a snapshot string must go seventh or be passed by name.
        /// The filter is an int, while the single-item lookup below takes a string id.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLicenseTypeDescriptor> GetLicenseTypeDescriptors(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, System.Nullable<int> licenseTypeDescriptorId = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// ApiResponse twin of the list read, with the same seven optional parameters in the same
        /// order.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLicenseTypeDescriptor>> GetLicenseTypeDescriptorsWithHttpInfo(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, System.Nullable<int> licenseTypeDescriptorId = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Reads one descriptor by string id. It takes ifNoneMatch where delete and put take
        /// ifMatch, followed by snapshotIdentifier, and both default to null. It returns the same
        /// RalvoBexLicenseTypeDescriptor model that post and put accept as their body.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLicenseTypeDescriptor GetLicenseTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Wraps the single descriptor in ApiResponse. The three parameters match the plain lookup
        /// one for one.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLicenseTypeDescriptor> GetLicenseTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Takes the same six filters, in the same order, as DeletesLicenseTypeDescriptors, but
        /// returns the KeyChange tracked-changes model. A caller reading both feeds can therefore
        /// reuse one set of offset, limit and change-version arguments.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLicenseTypeDescriptorKeyChange> KeyChangesLicenseTypeDescriptors(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// ApiResponse twin of the key-changes list; keep its six parameters aligned with the plain
        /// form.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLicenseTypeDescriptorKeyChange>> KeyChangesLicenseTypeDescriptorsWithHttpInfo(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Takes only the descriptor body, with no id and no ifMatch, unlike put. Being void, it
        /// passes nothing about the created item back to the caller; the twin below returns the
        /// response wrapper.
        /// </summary>
        void PostLicenseTypeDescriptor(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);
        
        
        
        
        /// <summary>
        /// Same single body parameter as the void post, with an ApiResponse&lt;object&gt; result.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<object> PostLicenseTypeDescriptorWithHttpInfo(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);
        
        
        
        
        /// <summary>
        /// Writes a full descriptor under a string id. id and the body are required and positional,
        /// and ifMatch is the trailing optional parameter. The interface itself does not relate the
        /// id argument to the body's contents.
        /// </summary>
        void PutLicenseTypeDescriptor(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);
        
        
        
        
        /// <summary>
        /// ApiResponse twin of put. Argument order is id, body, ifMatch, the same as the void form.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<object> PutLicenseTypeDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);
        
        
        
        
        /// <summary>
        /// Asynchronous counterpart of the void delete. It returns a bare Task, so awaiting it
        /// yields no value.
        /// </summary>
        System.Threading.Tasks.Task DeleteLicenseTypeDescriptorByIdAsync(string id, string ifMatch = null);
        
        
        
        
        /// <summary>
        /// In the async names the Async suffix comes before WithHttpInfo. The result,
        /// Task&lt;ApiResponse&lt;object&gt;&gt;, gives the same wrapper as the synchronous twin
        /// once awaited.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteLicenseTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        
        
        
        /// <summary>
        /// Async deletes feed: same six nullable filters, with the list of Delete records delivered
        /// through the Task.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLicenseTypeDescriptorDelete>> DeletesLicenseTypeDescriptorsAsync(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Async wrapper form of the deletes feed; the filter order is still offset, limit, min and
        /// max change version, totalCount, then snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLicenseTypeDescriptorDelete>>> DeletesLicenseTypeDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Async list read that keeps the extra licenseTypeDescriptorId filter in sixth place, as
        /// in the synchronous form.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLicenseTypeDescriptor>> GetLicenseTypeDescriptorsAsync(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, System.Nullable<int> licenseTypeDescriptorId = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Awaiting this yields ApiResponse around the descriptor list; all seven parameters are
        /// optional.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLicenseTypeDescriptor>>> GetLicenseTypeDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, System.Nullable<int> licenseTypeDescriptorId = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Async single-item lookup by string id; ifNoneMatch and snapshotIdentifier remain
        /// optional and null by default.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLicenseTypeDescriptor> GetLicenseTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Async wrapper form of the lookup; the awaited value is
        /// ApiResponse&lt;RalvoBexLicenseTypeDescriptor&gt;.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLicenseTypeDescriptor>> GetLicenseTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Async key-changes feed, with the parameter layout of the deletes feed so the two can
        /// share paging arguments.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLicenseTypeDescriptorKeyChange>> KeyChangesLicenseTypeDescriptorsAsync(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Awaiting this yields ApiResponse around the KeyChange list.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLicenseTypeDescriptorKeyChange>>> KeyChangesLicenseTypeDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Async post of a descriptor body; the returned Task carries no value.
        /// </summary>
        System.Threading.Tasks.Task PostLicenseTypeDescriptorAsync(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);
        
        
        
        
        /// <summary>
        /// Async post whose awaited value is ApiResponse&lt;object&gt;, as with the synchronous
        /// wrapper form.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostLicenseTypeDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);
        
        
        
        
        /// <summary>
        /// Async put; id and body stay required and ifMatch optional, in the same order as the
        /// synchronous put.
        /// </summary>
        System.Threading.Tasks.Task PutLicenseTypeDescriptorAsync(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);
        
        
        
        
        /// <summary>
        /// The last of the 28 members. The async wrapper form of put closes the same operation
        /// sequence that the two sibling interfaces follow.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutLicenseTypeDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);
    }
    
    /// <summary>
    /// Same 28-member shape as the license type contract, with LimitedEnglishProficiency in every
    /// method name, model type and id-filter parameter name. Each method name includes its
    /// resource, so code that handles all three contracts alike has to select methods per contract;
    /// only the parameter layouts line up.
    /// </summary>
    public interface ILimitedEnglishProficiencyDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        
        
        
        /// <summary>
        /// Deletes one limited English proficiency descriptor by string id, with an optional
        /// ifMatch that defaults to null.
        /// </summary>
        void DeleteLimitedEnglishProficiencyDescriptorById(string id, string ifMatch = null);
        
        
        
        
        /// <summary>
        /// ApiResponse&lt;object&gt; twin of the id delete above.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<object> DeleteLimitedEnglishProficiencyDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        
        
        
        
        /// <summary>
        /// The deletes feed for this resource returns
        /// TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorDelete records and has six
        /// optional filters, with snapshotIdentifier last.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorDelete> DeletesLimitedEnglishProficiencyDescriptors(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// ApiResponse twin of the deletes feed; keep the six filters aligned with the plain form.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorDelete>> DeletesLimitedEnglishProficiencyDescriptorsWithHttpInfo(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// The extra filter here is named limitedEnglishProficiencyDescriptorId. Callers using
        /// named arguments must change that name when moving code between the three contracts,
        /// while positional callers bind it in sixth place in each.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLimitedEnglishProficiencyDescriptor> GetLimitedEnglishProficiencyDescriptors(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, System.Nullable<int> limitedEnglishProficiencyDescriptorId = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// ApiResponse twin of the list read, with the same seven optional parameters.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLimitedEnglishProficiencyDescriptor>> GetLimitedEnglishProficiencyDescriptorsWithHttpInfo(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, System.Nullable<int> limitedEnglishProficiencyDescriptorId = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Single-item lookup returning RalvoBexLimitedEnglishProficiencyDescriptor; id is
        /// required, ifNoneMatch and snapshotIdentifier are optional.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLimitedEnglishProficiencyDescriptor GetLimitedEnglishProficiencyDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// ApiResponse twin of the lookup above.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLimitedEnglishProficiencyDescriptor> GetLimitedEnglishProficiencyDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Key-changes feed for this resource, with the same filters as its deletes feed.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorKeyChange> KeyChangesLimitedEnglishProficiencyDescriptors(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorKeyChange>> KeyChangesLimitedEnglishProficiencyDescriptorsWithHttpInfo(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Post for this resource takes only the body, named limitedEnglishProficiencyDescriptor.
        /// </summary>
        void PostLimitedEnglishProficiencyDescriptor(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);
        
        
        
        
        MelbeLix.Sdk.Client.ApiResponse<object> PostLimitedEnglishProficiencyDescriptorWithHttpInfo(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);
        
        
        
        
        /// <summary>
        /// Put for this resource: string id, body, then optional ifMatch.
        /// </summary>
        void PutLimitedEnglishProficiencyDescriptor(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);
        
        
        
        
        MelbeLix.Sdk.Client.ApiResponse<object> PutLimitedEnglishProficiencyDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);
        
        
        
        
        /// <summary>
        /// Async id delete that returns a bare Task, matching the void synchronous form.
        /// </summary>
        System.Threading.Tasks.Task DeleteLimitedEnglishProficiencyDescriptorByIdAsync(string id, string ifMatch = null);
        
        
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteLimitedEnglishProficiencyDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        
        
        
        /// <summary>
        /// Async deletes feed; the Task result is the list of Delete records.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorDelete>> DeletesLimitedEnglishProficiencyDescriptorsAsync(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorDelete>>> DeletesLimitedEnglishProficiencyDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Async list read; the extra id filter stays in sixth position as in the synchronous form.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLimitedEnglishProficiencyDescriptor>> GetLimitedEnglishProficiencyDescriptorsAsync(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, System.Nullable<int> limitedEnglishProficiencyDescriptorId = null, string snapshotIdentifier = null);
        
        
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLimitedEnglishProficiencyDescriptor>>> GetLimitedEnglishProficiencyDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, System.Nullable<int> limitedEnglishProficiencyDescriptorId = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Async single-item lookup; the awaited value is the descriptor model itself, without a
        /// wrapper.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLimitedEnglishProficiencyDescriptor> GetLimitedEnglishProficiencyDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLimitedEnglishProficiencyDescriptor>> GetLimitedEnglishProficiencyDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Async key-changes feed, with the same six filters.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorKeyChange>> KeyChangesLimitedEnglishProficiencyDescriptorsAsync(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorKeyChange>>> KeyChangesLimitedEnglishProficiencyDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Async post with no result value.
        /// </summary>
        System.Threading.Tasks.Task PostLimitedEnglishProficiencyDescriptorAsync(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);
        
        
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostLimitedEnglishProficiencyDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);
        
        
        
        
        /// <summary>
        /// Async put; argument order id, body, ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutLimitedEnglishProficiencyDescriptorAsync(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);
        
        
        
        
        /// <summary>
        /// The last member of this contract, the async wrapper form of put, awaiting to
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutLimitedEnglishProficiencyDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);
    }
    
    /// <summary>
    /// Contract for the local education agency category descriptor resource, built member for
    /// member like the two above. Its list read's extra filter is
    /// localEducationAgencyCategoryDescriptorId, and its models carry LocalEducationAgencyCategory
    /// in their names.
    /// </summary>
    public interface ILocalEducationAgencyCategoryDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        
        
        
        /// <summary>
        /// Deletes by string id; ifMatch is optional and null unless supplied.
        /// </summary>
        void DeleteLocalEducationAgencyCategoryDescriptorById(string id, string ifMatch = null);
        
        
        
        
        /// <summary>
        /// Wrapper twin of the id delete, returning ApiResponse&lt;object&gt;.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<object> DeleteLocalEducationAgencyCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        
        
        
        
        /// <summary>
        /// Deletes feed returning
        /// TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete records;
        /// snapshotIdentifier is the sixth positional parameter.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete> DeletesLocalEducationAgencyCategoryDescriptors(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete>> DeletesLocalEducationAgencyCategoryDescriptorsWithHttpInfo(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// List read with the int? localEducationAgencyCategoryDescriptorId filter before
        /// snapshotIdentifier, so a seven-argument positional call puts the snapshot string last.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLocalEducationAgencyCategoryDescriptor> GetLocalEducationAgencyCategoryDescriptors(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, System.Nullable<int> localEducationAgencyCategoryDescriptorId = null, string snapshotIdentifier = null);
        
        
        
        
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLocalEducationAgencyCategoryDescriptor>> GetLocalEducationAgencyCategoryDescriptorsWithHttpInfo(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, System.Nullable<int> localEducationAgencyCategoryDescriptorId = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Single-item lookup by string id, returning
        /// RalvoBexLocalEducationAgencyCategoryDescriptor, the model post and put also take.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLocalEducationAgencyCategoryDescriptor GetLocalEducationAgencyCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        
        
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLocalEducationAgencyCategoryDescriptor> GetLocalEducationAgencyCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Key-changes feed for this resource; its parameters mirror the deletes feed.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange> KeyChangesLocalEducationAgencyCategoryDescriptors(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange>> KeyChangesLocalEducationAgencyCategoryDescriptorsWithHttpInfo(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Post of a local education agency category descriptor body; there is no id parameter.
        /// </summary>
        void PostLocalEducationAgencyCategoryDescriptor(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor);
        
        
        
        
        MelbeLix.Sdk.Client.ApiResponse<object> PostLocalEducationAgencyCategoryDescriptorWithHttpInfo(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor);
        
        
        
        
        /// <summary>
        /// Put by string id with the full body and an optional trailing ifMatch.
        /// </summary>
        void PutLocalEducationAgencyCategoryDescriptor(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null);
        
        
        
        
        MelbeLix.Sdk.Client.ApiResponse<object> PutLocalEducationAgencyCategoryDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null);
        
        
        
        
        /// <summary>
        /// Async id delete; the Task has no result value.
        /// </summary>
        System.Threading.Tasks.Task DeleteLocalEducationAgencyCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        
        
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteLocalEducationAgencyCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        
        
        
        /// <summary>
        /// Async deletes feed with the same six optional filters.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete>> DeletesLocalEducationAgencyCategoryDescriptorsAsync(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete>>> DeletesLocalEducationAgencyCategoryDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Async list read that keeps the id filter before snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLocalEducationAgencyCategoryDescriptor>> GetLocalEducationAgencyCategoryDescriptorsAsync(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, System.Nullable<int> localEducationAgencyCategoryDescriptorId = null, string snapshotIdentifier = null);
        
        
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLocalEducationAgencyCategoryDescriptor>>> GetLocalEducationAgencyCategoryDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, System.Nullable<int> localEducationAgencyCategoryDescriptorId = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Async lookup that yields the descriptor model when awaited.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLocalEducationAgencyCategoryDescriptor> GetLocalEducationAgencyCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLocalEducationAgencyCategoryDescriptor>> GetLocalEducationAgencyCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Async key-changes feed, with the same parameter layout as the deletes feed.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange>> KeyChangesLocalEducationAgencyCategoryDescriptorsAsync(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange>>> KeyChangesLocalEducationAgencyCategoryDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = null, System.Nullable<int> limit = null, System.Nullable<long> minChangeVersion = null, System.Nullable<long> maxChangeVersion = null, System.Nullable<bool> totalCount = null, string snapshotIdentifier = null);
        
        
        
        
        /// <summary>
        /// Async post; the returned Task carries no value.
        /// </summary>
        System.Threading.Tasks.Task PostLocalEducationAgencyCategoryDescriptorAsync(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor);
        
        
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostLocalEducationAgencyCategoryDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor);
        
        
        
        
        /// <summary>
        /// Async put; id and body are required, ifMatch is optional.
        /// </summary>
        System.Threading.Tasks.Task PutLocalEducationAgencyCategoryDescriptorAsync(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null);
        
        
        
        
        /// <summary>
        /// The last member of the file: the async wrapper form of put for this resource, whose
        /// awaited value is ApiResponse&lt;object&gt;.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutLocalEducationAgencyCategoryDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null);
    }
}
