/*
 * Validates support tokens. A signed JWT must carry the expected issuer and audience, be within
 * its lifetime, be signed by a key from the embedded key set, and carry a zenretix_support claim
 * equal to "true". The signing keys are parsed once in the static constructor and shared by all
 * calls. The two getters read the technician name and access level from the claims of a validated
 * result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.IdentityModel.Tokens;
using Microsoft.IdentityModel.JsonWebTokens;

namespace ZENRETIX.ZenretixSupport
{
    public static class ZenretixSupportValidator
    {
        /// <summary>
        /// Embedded JSON Web Key Set; its signing keys are the ones passed to validation as the
        /// accepted issuer keys.
        /// </summary>
        private const string JwksJson =
            "{\"keys\":[{\"kty\":\"RSA\",\"use\":\"sig\",\"kid\":\"zenretix-1\",\"alg\":\"RS256\"," +
            "\"n\":\"1fuJd5P1wNewjSd6X_D4ZsKY6pYsZXHtaRDBffU8jtc2dWRqth6QjCr72K98qr-UAasqmFZ0IXWx" +
            "20wlibChehA8TUJjuc3VlV6bgtNuCrENUJTCZ7RZ5X-KQnYs73lHF1fazUWhqzeSz2fDEG_h3CsmKIUOl4o6" +
            "c-gP9Abnjrc7yaG4x0SDzNjs73zQhaJcHFUsriIoaVrgwVH4jGClayrIiQuFnF8unTGy5Z30zlnxxap1uZsT" +
            "sGNJNeNzH6nhUeJC23-I8YAJ0kNwQw1D9D4xDjWOZMlwuH6XUzGWdyRfQd4NAtzBszdjuMEnPyrn6TLyENtO" +
            "cyn2r1YTkd4pAQ\",\"e\":\"AQAB\"}]}";

        private const string ValidIssuer   = "https://auth.support-portal.example";
        private const string ValidAudience = "zenretix-client-servers";

        private static readonly IEnumerable<SecurityKey> _keys;

        static ZenretixSupportValidator()
        {
            var jwks = new JsonWebKeySet(JwksJson);
            _keys = jwks.GetSigningKeys();
        }

        public static async Task<TokenValidationResult> ValidateAsync(string token)
        {
            // Lifetime checks allow two minutes of clock difference, so a token that expired one
            // minute ago still passes.
            var parameters = new TokenValidationParameters
            {
                ValidIssuer         = ValidIssuer,
                ValidAudience       = ValidAudience,
                IssuerSigningKeys   = _keys,
                ValidateIssuer      = true,
                ValidateAudience    = true,
                ValidateLifetime    = true,
                ValidateIssuerSigningKey = true,
                ClockSkew           = System.TimeSpan.FromMinutes(2)
            };

            var handler = new JsonWebTokenHandler();
            var result  = await handler.ValidateTokenAsync(token, parameters);

            if (result.IsValid)
            {
                // Confirm this token was explicitly issued for ZENRETIX support access
                result.Claims.TryGetValue("zenretix_support", out var zenretixSupport);
                // The claim's string form must be exactly "true", and a missing claim gives null
                // and fails. The failure is returned as a new invalid result carrying an
                // exception, so callers handle it like any other validation failure.
                if ((zenretixSupport?.ToString()) != "true")
                {
                    return new TokenValidationResult
                    {
                        Exception = new Microsoft.IdentityModel.Tokens.SecurityTokenValidationException(
                            "Token is missing zenretix_support claim."),
                        IsValid = false
                    };
                }
            }

            return result;
        }

        public static string GetTechName(TokenValidationResult result)
        {
            result.Claims.TryGetValue("name", out var val);
            // Falls back to a fixed display name when the token has no name claim.
            return val?.ToString() ?? "ZENRETIX Support";
        }

        public static string GetAccessLevel(TokenValidationResult result)
        {
            result.Claims.TryGetValue("zenretix_access", out var val);
            // Only the exact string MakeChanges grants that level; a missing or different value
            // yields ReadOnly.
            return val?.ToString() == "MakeChanges" ? "MakeChanges" : "ReadOnly";
        }
    }
}
