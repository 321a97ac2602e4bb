using VelneRa.Common.Library.EnvUtils;
using VelneRa.Common.Library.Exceptions;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.IdentityModel.Tokens;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security;
using System.Security.Claims;
using System.Security.Cryptography;

namespace VelneRa.Common.Library.Extensions.Helpers;

/// <summary>
/// Signs RS256 tokens with a PKCS#1 private key and validates them with the matching public key.
/// Both keys default to environment variables.
/// </summary>
public static class JwtTokenHelper
{
    /// <summary>
    /// JWT Token creation using the RSA Algorithm (RS256).
    /// </summary>
    /// <param name="issuer">Issuer, as in 'iss' Claim.</param>
    /// <param name="audience">Audience, as in 'aud' Claim.</param>
    /// <param name="expiresIn">Expiry of the token in minutes.</param>
    /// <param name="claims">List of additional claims [name, email and role].</param>
    /// <param name="jwtPrivateKey">Optional - JWT private key if different from the default one provided through the environment variable.</param>
    /// <returns>Encoded JWT as a string.</returns>
    public static string JwtRsaTokenBuilder
    (
        string    issuer, 
        string    audience,
        int       expiresIn    = 15,
        Claim[]?  claims       = null,
        SecureString? jwtPrivateKey = null
    )
        => AsymmetricClaimsJwtTokenBuilder(
            GetRsaPrivateSecKey(jwtPrivateKey),
            issuer, audience, expiresIn, claims);
    
    /// <summary>
    /// JWT Token creation using the RSA Algorithm (RS256).
    /// </summary>
    /// <param name="configuration">Configuration provider. Requires Jwt:Issuer, Jwt:Audience and Jwt:ExpirationMinutes settings.</param>
    /// <param name="claims">List of additional claims [name, email and role].</param>
    /// <param name="jwtPrivateKey">Optional - JWT private key if different from the default one provided through the environment variable.</param>
    /// <returns>Encoded JWT as a string.</returns>
    public static string JwtRsaTokenBuilder
    (
        IConfiguration  configuration,
        Claim[]?        claims         = null,
        SecureString?   jwtPrivateKey  = null
    )
        => AsymmetricClaimsJwtTokenBuilder(
            GetRsaPrivateSecKey(jwtPrivateKey),
            configuration["Jwt:Issuer"]!, 
            configuration["Jwt:Audience"]!, 
            configuration["Jwt:ExpirationMinutes"].ToIntOrDefault(15),
            claims);

    /// <summary>
    /// Asymmetric JWT Token creation using the specified key.
    /// </summary>
    /// <param name="rsaSecurityKey">RSA's private SecurityKey.</param>
    /// <param name="issuer">Issuer, as in 'iss' Claim.</param>
    /// <param name="audience">Audience, as in 'aud' Claim.</param>
    /// <param name="expiresIn">Expiry of the token in minutes.</param>
    /// <param name="claims">List of additional claims [name, email and role].</param>
    /// <returns>Encoded JWT as a string.</returns>
    static string AsymmetricClaimsJwtTokenBuilder
    (
        RsaSecurityKey  rsaSecurityKey,
        string          issuer,
        string          audience,       
        int             expiresIn,
        Claim[]?        claims           = null
    ) 
    {
        // The token expires at UTC now plus expiresIn minutes, so 15 gives a 15-minute token. A
        // zero or negative value produces an expiry already in the past.
        return new JwtSecurityTokenHandler().WriteToken(
            new JwtSecurityToken(
                issuer, audience, claims,
                expires: DateTime.UtcNow.AddMinutes(expiresIn),
                signingCredentials: new SigningCredentials(rsaSecurityKey, SecurityAlgorithms.RsaSha256)
            )
        );
    } 

    /// <summary>
    /// Retrieves RSA JWT private key from the ENV or a valid provided value.
    /// </summary>
    /// <param name="jwtPrivateKey">Optional - A JWT private key if different from the default one provided through the environment variable.</param>
    /// <exception cref="BadRequestAppException"></exception>
    static RsaSecurityKey GetRsaPrivateSecKey(SecureString? jwtPrivateKey = null)
    {
        // An explicitly passed key takes precedence. The environment variable is read only when
        // none is given.
        var secureRsaPrivateKey = jwtPrivateKey ?? EnvUtil.GetJwtPrivateKey().ToSecureString();

        // A missing key surfaces as a 400 here instead of as a decoding error further down.
        if (secureRsaPrivateKey.ToStr().IsNothing())
            throw new BadRequestAppException("JWT private key is missing or invalid.");

        // Bad base64 throws FormatException here, and a non-PKCS#1 blob throws
        // CryptographicException on import. Neither is caught in this method.
        var rsaPrivateKeyData  = Convert.FromBase64String(secureRsaPrivateKey.ToStr());
        var rsaPrivate         = RSA.Create();
        rsaPrivate.ImportRSAPrivateKey(rsaPrivateKeyData, out _);

        // The RSA instance is handed to the security key, which signs with it for the lifetime of
        // the token builder call.
        return new RsaSecurityKey(rsaPrivate);
    }

    /// <summary>
    /// Retrieves RSA JWT public key from the ENV or a valid provided value.
    /// </summary>
    /// <param name="jwtPublicKey">Optional - Public key if different from the default provided through the environment variable.</param>
    /// <exception cref="BadRequestAppException"></exception>
    static RsaSecurityKey GetRsaPublicSecKey(SecureString? jwtPublicKey = null)
    {
        // An explicitly passed key takes precedence. The environment variable is read only when
        // none is given.
        var secureRsaPublicKey = jwtPublicKey ?? EnvUtil.GetJwtPublicKey().ToSecureString();

        // Missing key throws here. Inside HasValidRsaJwt this is caught and becomes false.
        if (secureRsaPublicKey.ToStr().IsNothing())
            throw new BadRequestAppException("JWT public key is missing or invalid.");

        // The value must decode to a PKCS#1 RSAPublicKey. Base64 or import failures throw, and
        // HasValidRsaJwt turns them into false.
        var rsaPublicKeyData   = Convert.FromBase64String(secureRsaPublicKey.ToStr());
        var rsaPublic          = RSA.Create();
        rsaPublic.ImportRSAPublicKey(rsaPublicKeyData, out _);

        return new RsaSecurityKey(rsaPublic);
    }
    

    /// <summary>
    /// Extension method that allows for retrieving a JWT from an HTTP request.
    /// </summary>
    /// <param name="aRequest">HTTP Request received through an API endpoint.</param>
    /// <returns>A valid JwtSecurityToken.</returns>
    public static JwtSecurityToken RetrieveJwt(this HttpRequest aRequest)
        => new JwtSecurityToken(aRequest.GetRequestJwtBearer());
    

    /// <summary>
    /// Extension method that allows for retrieving a JWT field
    /// by name from an HTTP request's JWT Bearer token.
    /// </summary>
    /// <param name="aRequest">HTTP Request received through an API endpoint.</param>
    /// <param name="aClaimType">Valid Claim field name.</param>
    /// <returns>The value for the specified JWT Claim field (string).</returns>
    public static string RetrieveClaimField(this HttpRequest aRequest, string aClaimType)
        => aRequest.RetrieveJwt().Claims.First(c => c.Type == aClaimType).Value;


    /// <summary>
    /// Extension method that allows for retrieving a JWT field
    /// by name from a valid JWT token.
    /// </summary>
    /// <param name="aJwt">JWT token.</param>
    /// <param name="aClaimType">Valid Claim field name.</param>
    /// <returns>The value for the specified JWT Claim field (string).</returns>
    public static string RetrieveClaimField(this JwtSecurityToken aJwt, string aClaimType)
        => aJwt.Claims.First(c => c.Type == aClaimType).Value;

    /// <summary>
    /// Allows for retrieving a claim field value from a valid JWT token.
    /// </summary>
    public static string RetrieveClaimField(this string aJwt, string aClaimType)
        => new JwtSecurityTokenHandler()
            .ReadJwtToken(aJwt)
            .Claims
            .First(claim => claim.Type == aClaimType).Value;

    /// <summary>
    /// Extension method that allows for verifying the
    /// existence and validity of a JWT token in an HTTP request. The
    /// JWT token must also be RSA-based for this method to work.
    /// </summary>
    /// <param name="aRequest">HTTP Request received through an API endpoint.</param>
    /// <param name="aConfiguration">The configuration provider.</param>
    /// <param name="aValidateLifetime">Does the application validate expiryTime or not.</param>
    /// <returns>True if the RSA Jwt token is present and valid, otherwise false.</returns>
    public static bool HasValidRsaJwt
    (
        this HttpRequest    aRequest,
        IConfiguration      aConfiguration,
        bool                aValidateLifetime = true,
        SecureString?       jwtPublicKey       = null
    )
    {
        // Key loading happens inside the try. A missing or malformed public key therefore yields
        // false instead of an exception.
        try
        {
            // If Jwt:Issuer or Jwt:Audience is absent, issuer or audience validation throws and
            // the result is false. With lifetime checking on, the library's default five-minute
            // clock skew still accepts tokens slightly past exp.
            new JwtSecurityTokenHandler().ValidateToken(
                    aRequest.GetRequestJwtBearer(),
                    new TokenValidationParameters
                    {
                        ValidateIssuer           = true,
                        ValidIssuer              = aConfiguration["Jwt:Issuer"],
                        ValidateIssuerSigningKey = true,
                        IssuerSigningKey         = GetRsaPublicSecKey(jwtPublicKey),
                        ValidateAudience         = true,
                        ValidAudience            = aConfiguration["Jwt:Audience"],
                        ValidateLifetime         = aValidateLifetime
                    },
                    out _);
            
            return true; // If no exceptions, the token is valid
        }
        catch (KeyNotFoundException)
        {
            return false;
        }
        catch
        {
            return false; // In case of errors, like invalid signature or missing key, return false  
        }
    }
}
