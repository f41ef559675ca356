/*
 * Declares the staff education organization contact association operations an implementing class
 * must provide: a delete by id, a Deletes list, a filtered Get list, a Get by id, a KeyChanges
 * list, a Post and a Put. Each of these seven comes in four forms: plain, WithHttpInfo with its
 * result wrapped in ApiResponse, and an Async Task-returning version of both. Through
 * IApiAccessor, implementers also take on that interface's members. The Task types are fully
 * qualified, although the file's using directives would allow the short name.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// The operations of StaffEducationOrganizationContactAssociationsApi (declared by the class, which implements this interface).
    /// </summary>
    public interface IStaffEducationOrganizationContactAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// id has no default and must be given in all four delete forms, and ifMatch is the only
        /// argument a caller may omit.
        /// </summary>
        void DeleteStaffEducationOrganizationContactAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// ApiResponse is written unqualified here and resolves through the RalvoBex.MN.Sdk.Client
        /// using directive, so it is the same generic type that a fully qualified
        /// RalvoBex.MN.Sdk.Client.ApiResponse would name.
        /// </summary>
        ApiResponse<Object> DeleteStaffEducationOrganizationContactAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteStaffEducationOrganizationContactAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStaffEducationOrganizationContactAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Shares its six-parameter list, order and null defaults with
        /// KeyChangesStaffEducationOrganizationContactAssociations below. A change to one list
        /// without the other makes otherwise identical calls to the two bind differently.
        /// </summary>
        List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete> DeletesStaffEducationOrganizationContactAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse< List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete> > DeletesStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>> DeletesStaffEducationOrganizationContactAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete>>> DeletesStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Of the twelve optional parameters, six are strings: contactTitle, staffUniqueId,
        /// contactTypeDescriptor, electronicMailAddress, id and snapshotIdentifier. Three are int?:
        /// offset, limit and educationOrganizationId. Because so many share a type, moving one in
        /// this list still compiles against positional callers but feeds values into the wrong
        /// slot. For example, a call passing 0, 25 positionally fills offset and limit, while
        /// educationOrganizationId stays null.
        /// </summary>
        List<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same twelve parameters in the same order as the plain Get, with the list
        /// returned inside ApiResponse; the two lists must change together.
        /// </summary>
        ApiResponse< List<RalvoBexStaffEducationOrganizationContactAssociation> > GetStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>>> GetStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is required, and ifNoneMatch and snapshotIdentifier follow it as optional strings. A
        /// positional call with one extra string fills ifNoneMatch, not snapshotIdentifier, so name
        /// the argument when only the snapshot is wanted.
        /// </summary>
        RalvoBexStaffEducationOrganizationContactAssociation GetStaffEducationOrganizationContactAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse< RalvoBexStaffEducationOrganizationContactAssociation > GetStaffEducationOrganizationContactAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameters as the Deletes list above; only the returned element type differs.
        /// </summary>
        List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange> KeyChangesStaffEducationOrganizationContactAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse< List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange> > KeyChangesStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>> KeyChangesStaffEducationOrganizationContactAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange>>> KeyChangesStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The single body parameter has no default, so every Post form requires the association
        /// object and there is no id argument.
        /// </summary>
        void PostStaffEducationOrganizationContactAssociation(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);
        ApiResponse<Object> PostStaffEducationOrganizationContactAssociationWithHttpInfo(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);
        System.Threading.Tasks.Task PostStaffEducationOrganizationContactAssociationAsync(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);
        /// <summary>
        /// Put combines a required id with a required body object, and only ifMatch carries a null
        /// default.
        /// </summary>
        void PutStaffEducationOrganizationContactAssociation(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null);
        ApiResponse<Object> PutStaffEducationOrganizationContactAssociationWithHttpInfo(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null);
        /// <summary>
        /// Returns a plain Task, matching the void synchronous Put; await it to observe completion
        /// and any exception.
        /// </summary>
        System.Threading.Tasks.Task PutStaffEducationOrganizationContactAssociationAsync(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null);
    }
}
