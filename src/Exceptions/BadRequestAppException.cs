using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace VelneRa.Common.Library.Exceptions;

//------------------------------------------------------/
// 400 HTTP Status Code: Indicates that the server cannot process the request
//                       because of something perceived to be a client error.



/// <summary>
/// HTTP 400 Exception.
/// </summary>
public class BadRequestAppException : AppException
{
    /// <summary>
    /// Used only for a call with no arguments. The params overload below is not chosen for an empty
    /// call.
    /// </summary>
    public BadRequestAppException() : base(System.Net.HttpStatusCode.BadRequest, ["Bad Request."]) { }
    
    /// <summary>
    /// The ?? fallback applies only when null is passed explicitly as the array. An empty array
    /// yields no messages and Message "".
    /// </summary>
    public BadRequestAppException(params string[] aMessages) :
        base(System.Net.HttpStatusCode.BadRequest, aMessages ?? ["Bad Request."]) { }
    
    /// <summary>
    /// Extension to be able to handle ValidationResult type. Usefull for Validators.
    /// </summary>
    /// <param name="aMessages"></param>
    public BadRequestAppException(IList<ValidationResult> aMessages) :
        base(System.Net.HttpStatusCode.BadRequest,
             aMessages.Select(m => m.ErrorMessage))
    {
    }
    
    /// <summary>
    /// Params extension to be able to handle ValidationResult type. Usefull for Validators.
    /// </summary>
    /// <param name="aMessages"></param>
    public BadRequestAppException(params ValidationResult[] aMessages) :
        base(System.Net.HttpStatusCode.BadRequest,
             aMessages.Select(m => m.ErrorMessage))
    {
    }
}
