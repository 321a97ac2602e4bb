namespace VelneRa.Common.Library.Exceptions;

//------------------------------------------------------/
// 204 HTTP Status Code: Indicates that the request was successfully processed,
//                       but is not returning any content.
// Usually used on DELETE operations.



/// <summary>
/// HTTP 204 Exception or when deleting a resource.
/// </summary>
public class NoContentAppException : AppException
{
    /// <summary>
    /// The status is 204, but messages still accumulate. An empty array leaves Message "".
    /// </summary>
    public NoContentAppException(params string[] aMessages) : base(System.Net.HttpStatusCode.NoContent, aMessages) { }
    /// <summary>
    /// Chains to the params constructor, so Message is "No Content.".
    /// </summary>
    public NoContentAppException() : this(["No Content."]) { }
}
