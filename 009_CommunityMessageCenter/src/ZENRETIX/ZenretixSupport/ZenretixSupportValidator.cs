/*
 * Validates support JSON web tokens against signing keys parsed once from embedded JWKS JSON. Each
 * token's issuer, audience, lifetime and signature are checked, and it must then carry a
 * zenretix_support claim equal to "true". The claim readers take a validated result and return the
 * name, email or access level, with defaults when a claim is absent.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;
using JsonWebKeySet = Microsoft.IdentityModel.Tokens.JsonWebKeySet;

namespace ZENRETIX.ZenretixSupport
{
    public static class ZenretixSupportValidator
    {
        // Public key hardcoded
        private const string JwksJson = "{\"keys\":[{\"kty\":\"RSA\",\"use\":\"sig\",\"kid\":\"zenretix-1\",\"alg\":\"RS256\",\"n\":\"1fuJd5P1wNewjSd6X_D4ZsKY6pYsZXHtaRDBffU8jtc2dWRqth6QjCr72K98qr-UAasqmFZ0IXWx20wlibChehA8TUJjuc3VlV6bgtNuCrENUJTCZ7RZ5X-KQnYs73lHF1fazUWhqzeSz2fDEG_h3CsmKIUOl4o6c-gP9Abnjrc7yaG4x0SDzNjs73zQhaJcHFUsriIoaVrgwVH4jGClayrIiQuFnF8unTGy5Z30zlnxxap1uZsTsGNJNeNzH6nhUeJC23-I8YAJ0kNwQw1D9D4xDjWOZMlwuH6XUzGWdyRfQd4NAtzBszdjuMEnPyrn6TLyENtOcyn2r1YTkd4pAQ\",\"e\":\"AQAB\"}]}";

        private const string ValidIssuer   = "https://auth.support-portal.example";
        private const string ValidAudience = "zenretix-client-servers";

        /// <summary>
        /// The keys are parsed once per app domain and shared by every call. A malformed JWKS
        /// string would make the type initializer throw on first use.
        /// </summary>
        private static readonly IEnumerable<SecurityKey> _keys;

        static ZenretixSupportValidator()
        {
            _keys = new JsonWebKeySet(JwksJson).GetSigningKeys();
        }

        public static async Task<TokenValidationResult> ValidateAsync(string token)
        {
            // With two minutes of clock skew, a token that expires at 10:00 still passes until
            // 10:02.
            var parameters = new TokenValidationParameters
            {
                ValidIssuer      = ValidIssuer,
                ValidAudience    = ValidAudience,
                IssuerSigningKeys = _keys,
                ValidateIssuer   = true,
                ValidateAudience = true,
                ValidateLifetime = true,
                ValidateIssuerSigningKey = true,
                ClockSkew        = TimeSpan.FromMinutes(2)
            };

            var handler = new JsonWebTokenHandler();
            var result  = await handler.ValidateTokenAsync(token, parameters);

            if (result.IsValid)
            {
                // The comparison is on the claim's string form and is case-sensitive, so only
                // exactly "true" passes. Any other value, or no claim at all, replaces the valid
                // result with a new failed one.
                if (!result.Claims.TryGetValue("zenretix_support", out object supportClaim)
                    || supportClaim?.ToString() != "true")
                {
                    return new TokenValidationResult
                    {
                        IsValid   = false,
                        Exception = new SecurityTokenValidationException(
                            "Token is missing zenretix_support claim.")
                    };
                }
            }

            return result;
        }

        public static string GetTechName(TokenValidationResult result)
        {
            result.Claims.TryGetValue("name", out object name);
            return name?.ToString() ?? "ZENRETIX Support";
        }

        public static string GetTechEmail(TokenValidationResult result)
        {
            result.Claims.TryGetValue("email", out object email);
            return email?.ToString() ?? "";
        }

        public static string GetAccessLevel(TokenValidationResult result)
        {
            result.Claims.TryGetValue("zenretix_access", out object access);
            // Any value other than exactly "MakeChanges", including a missing claim, maps to
            // "ReadOnly".
            return access?.ToString() == "MakeChanges" ? "MakeChanges" : "ReadOnly";
        }
    }
}
