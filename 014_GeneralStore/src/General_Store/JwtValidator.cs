/*
 * Validates a signed JWT against a symmetric key made from the UTF-8 bytes of a key held on
 * AESEncryption, and turns a valid token into a ClaimsPrincipal. Only the signature and lifetime
 * are checked; issuer and audience are not. Failure is reported by throwing a
 * SecurityTokenException, not by a result flag.
 */
using System;
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;

namespace General_Store
{
    public static class JwtValidator
    {
        public static async Task<ClaimsPrincipal> ValidateTokenAsync(string token)
        {
            var securityKey = new SymmetricSecurityKey(System.Text.Encoding.UTF8.GetBytes(AESEncryption.ZENRETIX_SSO_Proxy_Signing_Key));

            // Expiry and not-before checks accept up to five minutes of clock difference either
            // way.
            var validationParameters = new TokenValidationParameters
            {
                ValidateIssuerSigningKey = true,
                IssuerSigningKey = securityKey,
                ValidateIssuer = false,
                ValidateAudience = false,
                ValidateLifetime = true,
                ClockSkew = TimeSpan.FromMinutes(5)
            };

            var handler = new JsonWebTokenHandler();

            // ASYNC VALIDATION
            var validationResult = await handler.ValidateTokenAsync(token, validationParameters);

            if (!validationResult.IsValid)
            {
                throw new SecurityTokenException(
                    "Invalid token: " + validationResult.Exception?.Message);
            }

            return new ClaimsPrincipal(validationResult.ClaimsIdentity);
        }
    }
}
