/*
 * Exercises the library's RSA JWT helpers and environment readers with one RSA key pair shared by
 * the whole class. Tokens are signed with the base64 private key, which comes either from the
 * process environment or from a SecureString argument. They are checked with the matching public
 * key against an in-memory configuration that fixes issuer, audience and a five-minute lifetime.
 * WithVariable changes an environment variable for one action only and then puts the old value
 * back.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.IdentityModel.Tokens;
using VelneRa.Common.Library.EnvUtils;
using VelneRa.Common.Library.Exceptions;
using VelneRa.Common.Library.Extensions;
using VelneRa.Common.Library.Extensions.Helpers;

namespace VelneRa.Common.Library.Tests;

/// <summary>
/// These tests set process environment variables, so they run one after another.
/// </summary>
[Collection("Environment")]
public class JwtAndEnvTests
{
	/// <summary>
	/// Created once for the class, so every test signs and validates with the same pair; both
	/// halves are exported as base64 PKCS#1 blobs.
	/// </summary>
	private static readonly RSA _Key = RSA.Create(2048);
	private static readonly string _PrivateKey = Convert.ToBase64String(_Key.ExportRSAPrivateKey());
	private static readonly string _PublicKey = Convert.ToBase64String(_Key.ExportRSAPublicKey());

	/// <summary>
	/// Validation compares the token issuer with "issuer", and the configuration-driven builder
	/// takes its lifetime from ExpirationMinutes.
	/// </summary>
	private static readonly IConfiguration _Configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
	{
		["Jwt:Issuer"] = "issuer", ["Jwt:Audience"] = "audience", ["Jwt:ExpirationMinutes"] = "5",
	}).Build();

	/// <summary>
	/// A null token leaves the Authorization header absent, which produces the missing-token case.
	/// </summary>
	private static HttpRequest Request(string? aToken)
	{
		DefaultHttpContext lContext = new();
		if (aToken != null)
			lContext.Request.Headers.Authorization = "Bearer " + aToken;
		return lContext.Request;
	}

	/// <summary>
	/// Always validates with the shared public key, so a token signed with any other key must fail
	/// here.
	/// </summary>
	private static bool IsValid(string aToken, bool aValidateLifetime = true) =>
		Request(aToken).HasValidRsaJwt(_Configuration, aValidateLifetime, _PublicKey.ToSecureString());

	/// <summary>
	/// The finally block restores the old value even when an assertion inside the action throws; a
	/// null value removes the variable.
	/// </summary>
	private static void WithVariable(string aName, string? aValue, Action aAction)
	{
		string? lOld = Environment.GetEnvironmentVariable(aName);
		Environment.SetEnvironmentVariable(aName, aValue);
		try { aAction(); }
		finally { Environment.SetEnvironmentVariable(aName, lOld); }
	}

	[Fact]
	public void Token_From_The_Environment_Key_Is_Read_And_Validated()
	{
		// Assigned inside the lambda: the builder finds its private key in the environment only
		// while the variable is set, and the token is checked afterwards with the explicitly
		// passed public key.
		string lToken = null!;
		WithVariable(EnvUtil.JwtPrivateKey, _PrivateKey, () =>
			lToken = JwtTokenHelper.JwtRsaTokenBuilder("issuer", "audience", 5, [new Claim("email", "a@b.c")]));

		JwtSecurityToken lJwt = Request(lToken).RetrieveJwt();
		Assert.Equal(("issuer", SecurityAlgorithms.RsaSha256), (lJwt.Issuer, lJwt.Header.Alg));
		// Three overloads read the same claim: from the request header, from a parsed token and
		// from the raw token string.
		Assert.Equal("a@b.c", Request(lToken).RetrieveClaimField("email"));
		Assert.Equal("a@b.c", lJwt.RetrieveClaimField("email"));
		Assert.Equal("a@b.c", lToken.RetrieveClaimField("email"));
		Assert.True(IsValid(lToken));
	}

	[Fact]
	public void Token_From_A_Given_Key_And_From_Configuration()
	{
		string lToken = JwtTokenHelper.JwtRsaTokenBuilder(_Configuration, [new Claim("role", "admin")], _PrivateKey.ToSecureString());
		JwtSecurityToken lJwt = new(lToken);
		Assert.Equal(("issuer", "admin"), (lJwt.Issuer, lJwt.RetrieveClaimField("role")));
		Assert.InRange(lJwt.ValidTo, DateTime.UtcNow.AddMinutes(4), DateTime.UtcNow.AddMinutes(6));

		// With the key variable removed and no key argument, the builder throws
		// BadRequestAppException.
		WithVariable(EnvUtil.JwtPrivateKey, null, () =>
			Assert.Throws<BadRequestAppException>(() => JwtTokenHelper.JwtRsaTokenBuilder("issuer", "audience")));
	}

	[Fact]
	public void Validation_Refuses_Other_Issuer_Other_Key_Expired_And_Missing_Tokens()
	{
		Assert.False(IsValid(JwtTokenHelper.JwtRsaTokenBuilder("other", "audience", jwtPrivateKey: _PrivateKey.ToSecureString())));

		string lForeignKey = Convert.ToBase64String(RSA.Create(2048).ExportRSAPrivateKey());
		Assert.False(IsValid(JwtTokenHelper.JwtRsaTokenBuilder("issuer", "audience", jwtPrivateKey: lForeignKey.ToSecureString())));

		// Built with the framework handler so the expiry can lie in the past; it is signed with
		// the shared key and has the expected issuer and audience.
		JwtSecurityToken lExpired = new("issuer", "audience", notBefore: DateTime.UtcNow.AddHours(-2), expires: DateTime.UtcNow.AddHours(-1),
			signingCredentials: new SigningCredentials(new RsaSecurityKey(_Key), SecurityAlgorithms.RsaSha256));
		string lExpiredToken = new JwtSecurityTokenHandler().WriteToken(lExpired);
		Assert.False(IsValid(lExpiredToken));
		// Turning lifetime validation off accepts the same token, so expiry is checked apart from
		// signature and issuer.
		Assert.True(IsValid(lExpiredToken, false));

		Assert.False(Request(null).HasValidRsaJwt(_Configuration, true, _PublicKey.ToSecureString()));
		// The entry points differ: HasValidRsaJwt returns false for a missing header, while
		// RetrieveJwt throws KeyNotFoundException with EmptyAuthorization for a blank one.
		Assert.Equal(ApplicationStatusMessage.EmptyAuthorization, Assert.Throws<KeyNotFoundException>(() => Request(" ").RetrieveJwt()).Message);
	}

	[Fact]
	public void Environment_Values_Guids_And_AspNet_Environment()
	{
		Guid lGuid = Guid.NewGuid();
		WithVariable("VELNERA_TEST_VALUE", lGuid.ToString(), () =>
		{
			Assert.Equal(lGuid.ToString(), "VELNERA_TEST_VALUE".Get());
			Assert.Equal(lGuid, EnvUtil.GetGuid("VELNERA_TEST_VALUE"));
		});
		WithVariable("VELNERA_TEST_VALUE", "not a guid", () => Assert.Equal(Guid.Empty, EnvUtil.GetGuid("VELNERA_TEST_VALUE")));
		// A missing variable reads as an empty string, not null.
		Assert.Equal(string.Empty, "VELNERA_TEST_MISSING".Get());

		// The lowercase value still counts as development, so the name is compared without regard
		// to case.
		WithVariable(EnvUtil.AspNet, "development", () =>
			Assert.Equal((true, false, false), (EnvUtil.IsDevelopment(), EnvUtil.IsStaging(), EnvUtil.IsProduction())));
		WithVariable(EnvUtil.AspNet, "Staging", () =>
			Assert.Equal((false, true, false), (EnvUtil.IsDevelopment(), EnvUtil.IsStaging(), EnvUtil.IsProduction())));
		WithVariable(EnvUtil.AspNet, "Production", () =>
			Assert.Equal((false, false, true, "Production"), (EnvUtil.IsDevelopment(), EnvUtil.IsStaging(), EnvUtil.IsProduction(), EnvUtil.GetAspNetEnvironment())));
	}
}
