/*
 * Defines three accessor contracts, one each for modality time type descriptors, modality type
 * descriptors and model entity descriptors. All three extend IApiAccessor and share one shape:
 * seven operations, each offered as a plain call, a WithHttpInfo call returning an ApiResponse
 * wrapper, and Task-returning async forms of both, for 28 members per interface. The list reads
 * and the two change feeds take the same nullable paging and change-version arguments, while
 * single-item reads, updates and deletes address a record by a string id. Nothing here holds state
 * or requires a call order, and every behavior comes from the implementing classes.
 */
using System;


namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Contract for the modality time type descriptor resource, with its model types taken from the
    /// RalvoBex.NorlaNix.v6 descriptors namespace. A class that implements it must define all 28
    /// members, so adding a member here breaks every implementer until that class adds it too.
    /// </summary>
    public interface IModalityTimeTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Deletes by string id and returns void, so a caller that needs the response details must
        /// use the WithHttpInfo form below. ifMatch is optional and defaults to null. As with every
        /// optional parameter in these interfaces, that default comes from this declaration when
        /// the call is made through the interface type, not from the implementing class.
        /// </summary>
        void DeleteModalityTimeTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the plain delete but returns ApiResponse&lt;Object&gt;. The
        /// generic argument is Object because this operation declares no typed result.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteModalityTimeTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of tracked-change delete records. All six arguments are nullable and
        /// default to null, so a caller can supply any subset by name. offset and limit are int?,
        /// capped at 2,147,483,647, while minChangeVersion and maxChangeVersion are long?, so
        /// change versions above the int range still fit.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorDelete> DeletesModalityTimeTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The two change-version parameters are both long? and sit next to each other. A
        /// positional call with (0, 100, 5, 10) binds 5 to the minimum and 10 to the maximum.
        /// Swapping their order in this declaration would still compile and would silently reverse
        /// the range of every positional caller.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorDelete>> DeletesModalityTimeTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Differs from the delete and key-change lists by one extra argument,
        /// modalityTimeTypeDescriptorId, an int? placed before snapshotIdentifier. A positional
        /// caller who leaves it out and passes a string sixth gets a compile error rather than a
        /// wrong binding, because a string cannot bind to int?.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTimeTypeDescriptor> GetModalityTimeTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modalityTimeTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Its parameter list matches the plain list read exactly, so a caller can switch to this
        /// form to reach the ApiResponse wrapper without changing any arguments.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTimeTypeDescriptor>> GetModalityTimeTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modalityTimeTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads one item keyed by a string id, whereas the list filter above takes an int?. The
        /// two identifiers have different types and cannot be swapped without a conversion.
        /// ifNoneMatch and snapshotIdentifier are optional, and the result is a single model object
        /// rather than a list.
        /// </summary>
        RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTimeTypeDescriptor GetModalityTimeTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same arguments as the by-id read, with the single model wrapped in ApiResponse.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTimeTypeDescriptor> GetModalityTimeTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Change feed of key-change records that takes exactly the paging and version arguments of
        /// the deletes feed. A caller can therefore page both feeds with one set of values, for
        /// example offset 0, limit 100 and the same version bounds.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorKeyChange> KeyChangesModalityTimeTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorKeyChange>> KeyChangesModalityTimeTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model: there is no id and no ifMatch argument, and the plain form
        /// returns void.
        /// </summary>
        void PostModalityTimeTypeDescriptor(RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostModalityTimeTypeDescriptorWithHttpInfo(RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor);
        /// <summary>
        /// Update requires both an id and a model, neither with a default, followed by an optional
        /// ifMatch. The id is passed separately from the model, so nothing in this signature ties
        /// the two together.
        /// </summary>
        void PutModalityTimeTypeDescriptor(string id, RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutModalityTimeTypeDescriptorWithHttpInfo(string id, RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The async forms start here and mirror the synchronous members one for one, in the same
        /// order. The plain async delete returns a bare Task, so awaiting it yields no value, only
        /// completion or whatever exception the implementation's task carries.
        /// </summary>
        System.Threading.Tasks.Task DeleteModalityTimeTypeDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// In every async wrapper the name puts Async before WithHttpInfo, and this one yields
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteModalityTimeTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Yields Task&lt;List&lt;...&gt;&gt; of delete records. None of the async members in these
        /// interfaces takes a CancellationToken parameter.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorDelete>> DeletesModalityTimeTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorDelete>>> DeletesModalityTimeTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The Task result is the same list type that the synchronous list read returns, with the
        /// same seven nullable arguments in the same order.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTimeTypeDescriptor>> GetModalityTimeTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modalityTimeTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTimeTypeDescriptor>>> GetModalityTimeTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modalityTimeTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async by-id read that keeps the string id, the optional ifNoneMatch and the optional
        /// snapshotIdentifier of the synchronous form.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTimeTypeDescriptor> GetModalityTimeTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTimeTypeDescriptor>> GetModalityTimeTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async key-change feed with the same six nullable arguments as the async deletes feed.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorKeyChange>> KeyChangesModalityTimeTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorKeyChange>>> KeyChangesModalityTimeTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async create that returns a bare Task. The WithHttpInfo form below is the async route
        /// that exposes an ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task PostModalityTimeTypeDescriptorAsync(RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostModalityTimeTypeDescriptorAsyncWithHttpInfo(RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor);
        /// <summary>
        /// Async update in which id and model stay required and ifMatch stays optional, as in the
        /// synchronous update.
        /// </summary>
        System.Threading.Tasks.Task PutModalityTimeTypeDescriptorAsync(string id, RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutModalityTimeTypeDescriptorAsyncWithHttpInfo(string id, RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTimeTypeDescriptor modalityTimeTypeDescriptor, string ifMatch = null);
    }
    /// <summary>
    /// Second contract, shaped like the time type one with TimeType replaced by Type in member and
    /// model names, and with its models also in RalvoBex.NorlaNix.v6. No member name is shared
    /// between the two interfaces, so one class can implement both without explicit interface
    /// implementation.
    /// </summary>
    public interface IModalityTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Only this delete, the update and their variants accept ifMatch. No list, create or read
        /// method in this interface takes it.
        /// </summary>
        void DeleteModalityTypeDescriptorById(string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteModalityTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The element type is the ModalityTypeDescriptorDelete tracked-change model, which differs
        /// from the time type one. Because List&lt;T&gt; is invariant, a list returned here cannot
        /// be assigned to a variable typed for the other interface's list.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorDelete> DeletesModalityTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorDelete>> DeletesModalityTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The filter argument is named modalityTypeDescriptorId. Callers that use named arguments
        /// depend on that exact name, so renaming it breaks those call sites even though positional
        /// callers are unaffected.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTypeDescriptor> GetModalityTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modalityTypeDescriptorId = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTypeDescriptor>> GetModalityTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modalityTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// totalCount does not appear here or in the create, update and delete methods. It exists
        /// only on the three list-returning operations.
        /// </summary>
        RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTypeDescriptor GetModalityTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTypeDescriptor> GetModalityTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change feed whose element type is the ModalityTypeDescriptorKeyChange model. Its
        /// arguments match the deletes feed above one for one.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorKeyChange> KeyChangesModalityTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorKeyChange>> KeyChangesModalityTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the model alone, so any identifier it carries travels inside the model
        /// rather than as a separate argument.
        /// </summary>
        void PostModalityTypeDescriptor(RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostModalityTypeDescriptorWithHttpInfo(RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor);
        /// <summary>
        /// Update with required id and model and optional ifMatch. Its WithHttpInfo variant below
        /// has the same three parameters.
        /// </summary>
        void PutModalityTypeDescriptor(string id, RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutModalityTypeDescriptorWithHttpInfo(string id, RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Async section of the second contract, in the same order as its synchronous members.
        /// </summary>
        System.Threading.Tasks.Task DeleteModalityTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteModalityTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorDelete>> DeletesModalityTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorDelete>>> DeletesModalityTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The awaited result is the same list type that the synchronous list read returns, so both
        /// can share the code that handles the results.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTypeDescriptor>> GetModalityTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modalityTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTypeDescriptor>>> GetModalityTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modalityTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async single read that still returns one model, not a list.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTypeDescriptor> GetModalityTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTypeDescriptor>> GetModalityTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async key-change feed with offset, limit, both version bounds, totalCount and
        /// snapshotIdentifier, all defaulting to null.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorKeyChange>> KeyChangesModalityTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.NorlaNix.v6.Models.Descriptors.TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorKeyChange>>> KeyChangesModalityTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async create that yields a bare Task, matching the void synchronous create.
        /// </summary>
        System.Threading.Tasks.Task PostModalityTypeDescriptorAsync(RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostModalityTypeDescriptorAsyncWithHttpInfo(RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor);
        /// <summary>
        /// Async update with the same required and optional arguments as the synchronous update.
        /// </summary>
        System.Threading.Tasks.Task PutModalityTypeDescriptorAsync(string id, RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutModalityTypeDescriptorAsyncWithHttpInfo(string id, RalvoBex.NorlaNix.v6.Models.Descriptors.RalvoBexXLearningModalityModalityTypeDescriptor modalityTypeDescriptor, string ifMatch = null);
    }
    /// <summary>
    /// Third contract with the same seven operations, but its model types come from
    /// MelbeLix.Sdk.v6.Models.Descriptors rather than the RalvoBex.NorlaNix.v6 namespace used by
    /// the two modality interfaces. A change to the types in either namespace touches only the
    /// interfaces that use that namespace.
    /// </summary>
    public interface IModelEntityDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Delete by string id with an optional ifMatch, with the same shape as the two modality
        /// deletes.
        /// </summary>
        void DeleteModelEntityDescriptorById(string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteModelEntityDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexModelEntityDescriptorDelete records from the MelbeLix
        /// namespace. Code moved between this interface and a modality one must change the model
        /// type as well as the method name.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexModelEntityDescriptorDelete> DeletesModelEntityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexModelEntityDescriptorDelete>> DeletesModelEntityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The filter argument modelEntityDescriptorId is int? and defaults to null like the
        /// others. A call that uses only named arguments, such as limit: 25, leaves all six other
        /// arguments null.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexModelEntityDescriptor> GetModelEntityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modelEntityDescriptorId = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexModelEntityDescriptor>> GetModelEntityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modelEntityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch is accepted only by this read, its wrapper and their async forms. The write
        /// methods use ifMatch instead.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexModelEntityDescriptor GetModelEntityDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexModelEntityDescriptor> GetModelEntityDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change feed for model entity descriptors, taking the same six nullable arguments as
        /// the deletes feed.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexModelEntityDescriptorKeyChange> KeyChangesModelEntityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexModelEntityDescriptorKeyChange>> KeyChangesModelEntityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the MelbeLix model type, so a modality model instance cannot be passed here
        /// without a compile error.
        /// </summary>
        void PostModelEntityDescriptor(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexModelEntityDescriptor modelEntityDescriptor);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostModelEntityDescriptorWithHttpInfo(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexModelEntityDescriptor modelEntityDescriptor);
        /// <summary>
        /// Update with a required id and model and an optional ifMatch. The plain form returns
        /// void.
        /// </summary>
        void PutModelEntityDescriptor(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexModelEntityDescriptor modelEntityDescriptor, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutModelEntityDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexModelEntityDescriptor modelEntityDescriptor, string ifMatch = null);
        /// <summary>
        /// Async section of the third contract, in the same order as the synchronous members above.
        /// </summary>
        System.Threading.Tasks.Task DeleteModelEntityDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteModelEntityDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexModelEntityDescriptorDelete>> DeletesModelEntityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexModelEntityDescriptorDelete>>> DeletesModelEntityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaits to the same model-entity list as the synchronous list read, with the extra int?
        /// filter before snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexModelEntityDescriptor>> GetModelEntityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modelEntityDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexModelEntityDescriptor>>> GetModelEntityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modelEntityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async single read keyed by string id, returning one MelbeLix model.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexModelEntityDescriptor> GetModelEntityDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexModelEntityDescriptor>> GetModelEntityDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async key-change feed with the same paging and version arguments as the other feeds.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexModelEntityDescriptorKeyChange>> KeyChangesModelEntityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexModelEntityDescriptorKeyChange>>> KeyChangesModelEntityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async create that yields a bare Task.
        /// </summary>
        System.Threading.Tasks.Task PostModelEntityDescriptorAsync(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexModelEntityDescriptor modelEntityDescriptor);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostModelEntityDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexModelEntityDescriptor modelEntityDescriptor);
        /// <summary>
        /// Async update whose awaited Task carries no value, so only completion or an exception
        /// comes back.
        /// </summary>
        System.Threading.Tasks.Task PutModelEntityDescriptorAsync(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexModelEntityDescriptor modelEntityDescriptor, string ifMatch = null);
        /// <summary>
        /// Last member of the third contract. It is the async update that exposes an
        /// ApiResponse&lt;Object&gt;, completing the four forms of the update operation.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutModelEntityDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexModelEntityDescriptor modelEntityDescriptor, string ifMatch = null);
    }
}
