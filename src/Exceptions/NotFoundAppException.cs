namespace VelneRa.Common.Library.Exceptions;

//------------------------------------------------------/
// 404 HTTP Status Code: Indicates that the server cannot find the
//                       requested resource. In the browser, this means the URL is not recognized.



/// <summary>
/// HTTP 404 Exception or when caller tries to access
/// a valid endpoint but the requested resource ID is wrong or non-existent.
/// </summary>
public class NotFoundAppException : AppException
{
    /// <summary>
    /// With an empty array, Messages stays empty. Only the parameterless constructor supplies the
    /// default text.
    /// </summary>
    public NotFoundAppException(params string[] aMessages) : base(System.Net.HttpStatusCode.NotFound, aMessages) { }
    /// <summary>
    /// Chains to the params constructor, so Message is "Not Found." and ErrorCount is 1.
    /// </summary>
    public NotFoundAppException() : this(["Not Found."]) { }
}
