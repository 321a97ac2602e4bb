namespace VelneRa.Common.Library.Exceptions;

//------------------------------------------------------/
// 401 HTTP Status Code: Indicates that the request has not been applied because it lacks valid
//                       authentication credentials for the target resource.


/// <summary>
/// HTTP 401 Exception or resources whose caller
/// is required to be authenticated, for example.
/// </summary>
public class UnauthorizedAppException : AppException
{
    /// <summary>
    /// With an empty array, Messages stays empty. Only the parameterless constructor supplies the
    /// default text.
    /// </summary>
    public UnauthorizedAppException(params string[] aMessages) : base(System.Net.HttpStatusCode.Unauthorized, aMessages) { }
    /// <summary>
    /// Chains to the params constructor, so Message is "Unauthorized." and ErrorCount is 1.
    /// </summary>
    public UnauthorizedAppException() : this(["Unauthorized."]) { }
}
