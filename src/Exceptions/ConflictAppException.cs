namespace VelneRa.Common.Library.Exceptions;

//------------------------------------------------------/
// 409 HTTP Status Code: Indicates that the request conflicts with the current state of the target resource.
//                       example: the caller tried to insert a new id that already exists, for example.



/// <summary>
/// HTTP 409 Exception or the caller with a chance to
/// resolve the conflict and resend the request.
/// </summary>
public class ConflictAppException : AppException
{
    /// <summary>
    /// With an empty array, Messages stays empty. Only the parameterless constructor supplies the
    /// default text.
    /// </summary>
    public ConflictAppException(params string[] aMessages) : base(System.Net.HttpStatusCode.Conflict, aMessages) { }
    /// <summary>
    /// Chains to the params constructor, so Message is "Conflict." and ErrorCount is 1.
    /// </summary>
    public ConflictAppException() : this(["Conflict."]) { }
}
