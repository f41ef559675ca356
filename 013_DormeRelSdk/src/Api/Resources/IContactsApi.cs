/*
 * Declares a contact list query and a create call that takes a RalvoBexContact.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IContactsApi : IApiAccessor
    {
        /// <summary>
        /// All arguments are optional. contactUniqueId and loginId sit far down the list, so naming
        /// them, as in loginId: value, avoids counting the positional slots before them.
        /// </summary>
        ApiResponse<List<RalvoBexContact>> GetContactsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactUniqueId = null, object unused8 = null, object unused9 = null, object unused10 = null, object unused11 = null, object unused12 = null, object unused13 = null, object unused14 = null, object unused15 = null, object unused16 = null, string loginId = null, object unused18 = null, object unused19 = null, object unused20 = null, object unused21 = null, object unused22 = null, object unused23 = null);
        ApiResponse<Object> PostContactWithHttpInfo (RalvoBexContact contact);
    }
}
