/*
 * Declares, without implementation, the operations a class must provide for
 * RalvoBexDeliveryMethodDescriptor records. It is laid out exactly like the curriculum-used and
 * diagnosis interfaces beside it. Each of its seven operations has a plain form, a WithHttpInfo
 * form returning ApiResponse, and async forms of both. Every optional input is a nullable
 * parameter that defaults to null. Changing the parameter list of one operation means changing all
 * four of its forms to keep them aligned.
 */
using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models;
using MelbeLix.Sdk.v6.Models.Descriptors;


namespace MelbeLix.Sdk.v6.Api.Descriptors
{


/// <summary>
/// Inherits IApiAccessor, so an implementer needs all 28 members here plus those declared by that
/// base interface.
/// </summary>
public interface IDeliveryMethodDescriptorsApi : IApiAccessor
{

#region Synchronous Operations

void DeleteDeliveryMethodDescriptorById (string id, string ifMatch = null);

/// <summary>
/// Takes the same inputs as the plain delete but returns ApiResponse&lt;Object&gt; where the plain
/// form returns nothing.
/// </summary>
ApiResponse<Object> DeleteDeliveryMethodDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

/// <summary>
/// Returns TrackedChangesRalvoBexDeliveryMethodDescriptorDelete entries. minChangeVersion and
/// maxChangeVersion are separate optional long? arguments, so either bound may be supplied alone;
/// for example, minChangeVersion: 100 can be passed with the maximum left null.
/// </summary>
System.Collections.Generic.List<TrackedChangesRalvoBexDeliveryMethodDescriptorDelete> DeletesDeliveryMethodDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexDeliveryMethodDescriptorDelete>> DeletesDeliveryMethodDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

/// <summary>
/// The extra deliveryMethodDescriptorId filter is an int? in sixth position. A named argument such
/// as deliveryMethodDescriptorId: 7 avoids filling the five paging and version slots in front of
/// it.
/// </summary>
System.Collections.Generic.List<RalvoBexDeliveryMethodDescriptor> GetDeliveryMethodDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? deliveryMethodDescriptorId = null, string snapshotIdentifier = null);

ApiResponse<System.Collections.Generic.List<RalvoBexDeliveryMethodDescriptor>> GetDeliveryMethodDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? deliveryMethodDescriptorId = null, string snapshotIdentifier = null);

/// <summary>
/// Returns a single RalvoBexDeliveryMethodDescriptor rather than a list. The id is a required
/// string, and the other two arguments default to null.
/// </summary>
RalvoBexDeliveryMethodDescriptor GetDeliveryMethodDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

ApiResponse<RalvoBexDeliveryMethodDescriptor> GetDeliveryMethodDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

/// <summary>
/// The key-change listing's parameters match the deletes listing one for one; its element type is
/// TrackedChangesRalvoBexDeliveryMethodDescriptorKeyChange.
/// </summary>
System.Collections.Generic.List<TrackedChangesRalvoBexDeliveryMethodDescriptorKeyChange> KeyChangesDeliveryMethodDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexDeliveryMethodDescriptorKeyChange>> KeyChangesDeliveryMethodDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

/// <summary>
/// Only the body is passed; there is no id or ifMatch argument.
/// </summary>
void PostDeliveryMethodDescriptor (RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor);

ApiResponse<Object> PostDeliveryMethodDescriptorWithHttpInfo (RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor);

/// <summary>
/// Replace requires the id and the body, while ifMatch is optional. Its WithHttpInfo form below
/// returns ApiResponse&lt;Object&gt;.
/// </summary>
void PutDeliveryMethodDescriptor (string id, RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor, string ifMatch = null);

ApiResponse<Object> PutDeliveryMethodDescriptorWithHttpInfo (string id, RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor, string ifMatch = null);
#endregion Synchronous Operations
#region Asynchronous Operations

/// <summary>
/// The async forms start here with the same parameters as above, turning void into Task and T into
/// Task&lt;T&gt;.
/// </summary>
Task DeleteDeliveryMethodDescriptorByIdAsync (string id, string ifMatch = null);

Task<ApiResponse<Object>> DeleteDeliveryMethodDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

Task<System.Collections.Generic.List<TrackedChangesRalvoBexDeliveryMethodDescriptorDelete>> DeletesDeliveryMethodDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexDeliveryMethodDescriptorDelete>>> DeletesDeliveryMethodDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

Task<System.Collections.Generic.List<RalvoBexDeliveryMethodDescriptor>> GetDeliveryMethodDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? deliveryMethodDescriptorId = null, string snapshotIdentifier = null);

Task<ApiResponse<System.Collections.Generic.List<RalvoBexDeliveryMethodDescriptor>>> GetDeliveryMethodDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? deliveryMethodDescriptorId = null, string snapshotIdentifier = null);

Task<RalvoBexDeliveryMethodDescriptor> GetDeliveryMethodDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

Task<ApiResponse<RalvoBexDeliveryMethodDescriptor>> GetDeliveryMethodDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

Task<System.Collections.Generic.List<TrackedChangesRalvoBexDeliveryMethodDescriptorKeyChange>> KeyChangesDeliveryMethodDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexDeliveryMethodDescriptorKeyChange>>> KeyChangesDeliveryMethodDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

Task PostDeliveryMethodDescriptorAsync (RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor);

Task<ApiResponse<Object>> PostDeliveryMethodDescriptorAsyncWithHttpInfo (RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor);

Task PutDeliveryMethodDescriptorAsync (string id, RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor, string ifMatch = null);

/// <summary>
/// The last async member is the Task&lt;ApiResponse&lt;Object&gt;&gt; form of the replace.
/// </summary>
Task<ApiResponse<Object>> PutDeliveryMethodDescriptorAsyncWithHttpInfo (string id, RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor, string ifMatch = null);
#endregion Asynchronous Operations
}
}
