namespace VelneRa.Common.Library.Exceptions;

//------------------------------------------------------/
// 403 HTTP Status Code: Indicates that the server refuses to provide access to the target resource,
//                       regardless of whether or not the caller was suitably authenticated.



/// <summary>
/// HTTP 403 Exception or resources whose caller
/// is authenticated but still denied access to the resource.
/// </summary>
public class ForbiddenAppException : AppException
{
    /// <summary>
    /// With an empty array, Messages stays empty. Only the parameterless constructor supplies the
    /// default text.
    /// </summary>
    public ForbiddenAppException(params string[] aMessages) : base(System.Net.HttpStatusCode.Forbidden, aMessages) { }
    /// <summary>
    /// Chains to the params constructor, so Message is "Forbidden." and ErrorCount is 1.
    /// </summary>
    public ForbiddenAppException() : this(["Forbidden."]) { }
}
