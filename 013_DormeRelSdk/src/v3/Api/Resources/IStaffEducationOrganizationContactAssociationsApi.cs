/*
 * Declares the client contract for staff education organization contact association records,
 * covering removal by id, a listing of removed entries, a filtered query, a fetch by id, creation
 * and replacement. Every operation exists both synchronously and as a Task. Each of those also has
 * a WithHttpInfo form that returns ApiResponse around the same payload, or around Object where the
 * plain form is void. The query filters here are contactTitle, educationOrganizationId,
 * staffUniqueId, contactTypeDescriptor, electronicMailAddress and id, all optional.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Implementations provide 24 members beyond IApiAccessor. The optional-parameter defaults
    /// declared here govern calls made through this interface, whatever defaults the implementing
    /// class may declare.
    /// </summary>
    public interface IStaffEducationOrganizationContactAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Removal needs only the id, and ifMatch may be left null. Nothing is returned here,
        /// unlike the WithHttpInfo variant next.
        /// </summary>
        void DeleteStaffEducationOrganizationContactAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStaffEducationOrganizationContactAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same five optional arguments as the other Deletes members. The result type is
        /// DeletedResource, not the contact association model.
        /// </summary>
        List<DeletedResource> DeletesStaffEducationOrganizationContactAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStaffEducationOrganizationContactAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// There are twelve optional parameters: five shared leading options (offset, limit,
        /// minChangeVersion, maxChangeVersion, totalCount), six filters, and snapshotIdentifier
        /// last. Five of the six filters are strings and only educationOrganizationId is int?. A
        /// positional call shifted by one string slot would therefore still compile while applying
        /// a value to the wrong filter.
        /// </summary>
        List<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetch by id returns one model rather than a list. It pairs with ifNoneMatch and
        /// snapshotIdentifier, both optional.
        /// </summary>
        RalvoBexStaffEducationOrganizationContactAssociation GetStaffEducationOrganizationContactAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post has no id parameter, while Put requires one before the model. Both accept the same
        /// model type.
        /// </summary>
        void PostStaffEducationOrganizationContactAssociation(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);
        ApiResponse<Object> PostStaffEducationOrganizationContactAssociationWithHttpInfo(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);
        void PutStaffEducationOrganizationContactAssociation(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null);
        ApiResponse<Object> PutStaffEducationOrganizationContactAssociationWithHttpInfo(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null);
        /// <summary>
        /// The async block mirrors the synchronous one member for member, with the same names plus
        /// Async and the same parameters and defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteStaffEducationOrganizationContactAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStaffEducationOrganizationContactAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStaffEducationOrganizationContactAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async query uses the same twelve-parameter order as the synchronous one. Keep all
        /// four query forms in step when adding or reordering a filter.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffEducationOrganizationContactAssociation>>> GetStaffEducationOrganizationContactAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStaffEducationOrganizationContactAssociation> GetStaffEducationOrganizationContactAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffEducationOrganizationContactAssociation>> GetStaffEducationOrganizationContactAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStaffEducationOrganizationContactAssociationAsync(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation);
        System.Threading.Tasks.Task PutStaffEducationOrganizationContactAssociationAsync(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStaffEducationOrganizationContactAssociationAsyncWithHttpInfo(string id, RalvoBexStaffEducationOrganizationContactAssociation staffEducationOrganizationContactAssociation, string ifMatch = null);
    }
}
