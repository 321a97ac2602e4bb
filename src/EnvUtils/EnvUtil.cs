using VelneRa.Common.Library.Extensions;
using Microsoft.Extensions.Hosting;
using System;

namespace VelneRa.Common.Library.EnvUtils;

/// <summary>
/// A helper class for quickly handling environment variables.
/// </summary>
public static class EnvUtil
{
    /// <summary>
    /// Variable read by GetAspNetEnvironment and the Is* checks. The checks ignore case, so
    /// "development" also counts as Development. If the variable is unset, all three checks return
    /// false.
    /// </summary>
    public const string AspNet        = "ASPNETCORE_ENVIRONMENT";
    /// <summary>
    /// The value must be base64 of a PKCS#1 RSAPublicKey, because JwtTokenHelper imports it with
    /// ImportRSAPublicKey. A SubjectPublicKeyInfo ("BEGIN PUBLIC KEY") body fails to import.
    /// </summary>
    public const string JwtPublicKey  = "JWT_PUBLIC_KEY";
    /// <summary>
    /// The value must be base64 of a PKCS#1 RSAPrivateKey, because JwtTokenHelper imports it with
    /// ImportRSAPrivateKey. If it is unset, Get returns empty and token building throws
    /// BadRequestAppException.
    /// </summary>
    public const string JwtPrivateKey = "JWT_PRIVATE_KEY";

    /// <summary>
    /// Fetches an environment variable by converting a key into its value.
    /// </summary>
    /// <param name="aVariable">Optional - Variable name.</param>
    /// <returns>The variable's value, or empty if not found.</returns>
    public static string Get(this string aVariable)
        => Environment.GetEnvironmentVariable(aVariable) ?? string.Empty;


    /// <summary>
    /// Fetches an environment variable by converting a name into a GUID.
    /// </summary>
    /// <param name="aVariable">The variable that contains a GUID.</param>
    /// <returns>The GUID value, or empty if not found.</returns>
    public static Guid GetGuid(string aVariable) 
        => aVariable.Get().ToGuid();

    /// <summary>
    /// Returns ASP.NET's current environment.
    /// </summary>
    public static string GetAspNetEnvironment()
        => AspNet.Get();
    
    /// <summary>
    /// SHOULD only be accessible
    /// on a development environment.
    /// 
    /// Access the JWT public key.
    /// </summary>
    /// <returns>JWT public key.</returns>
    public static string GetJwtPublicKey()
        => JwtPublicKey.Get();
    
    /// <summary>
    /// SHOULD only be accessible
    /// on a development environment.
    /// 
    /// Access the JWT private key.
    /// </summary>
    /// <returns>JWT private key.</returns>
    public static string GetJwtPrivateKey()
        => JwtPrivateKey.Get();
    
    /// <summary>
    /// Checks if ASPNETCORE_ENVIRONMENT is set to Development.
    /// </summary>
    /// <returns>True if in Development environment and False otherwise.</returns>
    public static bool IsDevelopment()
        => string.Equals(Environment.GetEnvironmentVariable(AspNet),
                         Environments.Development,
                         StringComparison.OrdinalIgnoreCase);


    /// <summary>
    /// Checks if ASPNETCORE_ENVIRONMENT is set to Staging,
    /// representing a TESTING environment.
    /// </summary>
    /// <returns>True if in Staging environment and False otherwise.</returns>
    public static bool IsStaging()
        => string.Equals(Environment.GetEnvironmentVariable(AspNet),
                         Environments.Staging,
                         StringComparison.OrdinalIgnoreCase);


    /// <summary>
    /// Checks if ASPNETCORE_ENVIRONMENT is set to Production.
    /// </summary>
    /// <returns>True if in Production environment and False otherwise.</returns>
    public static bool IsProduction()
        => string.Equals(Environment.GetEnvironmentVariable(AspNet),
                         Environments.Production,
                         StringComparison.OrdinalIgnoreCase);
}
