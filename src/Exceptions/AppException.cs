using VelneRa.Common.Library.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace VelneRa.Common.Library.Exceptions;

/// <summary>
/// Object that represents a custom-type exception.
/// </summary>
public class AppException : Exception
{
    /// <summary>
    /// Exception's HTTP status code.
    /// </summary>
    public HttpStatusCode Status { get; } 

    /// <summary>
    /// Exception's timestamp.
    /// </summary>
    public DateTime At { get; set; } = DateTime.UtcNow;

    /// <summary>
    /// Number of errors that it handles.
    /// </summary>
    public int ErrorCount => Messages.Count();

    /// <summary>
    /// Optional list of error messages.
    /// </summary>
    public IEnumerable<string> Messages { get; private set; } = [];

    /// <summary>
    /// Error messages joined by a space.
    /// </summary>
    public override string Message => string.Join(" ", Messages);
    
    /// <summary>
    /// Generic constructor (will set it to Internal Server Error).
    /// </summary>
    public AppException(params string[] aMessages)
    {
        Status   = HttpStatusCode.InternalServerError;
        // Messages is still empty here, so only aMessages are added, and "InternalServerError."
        // always comes last. For example, new AppException("a") gives Message "a
        // InternalServerError.".
        AddMessage([.. Messages.Concat(aMessages).Append("InternalServerError.")]);
    }
    
    /// <summary>
    /// Constructor for when the status and
    /// error messages are already given.
    /// </summary>
    /// <param name="aStatus">Valid category of HTTP statuses.</param>
    /// <param name="aMessages">Error message(s).</param>
    public AppException(HttpStatusCode aStatus, IEnumerable<string> aMessages)
    {
        Status = aStatus;
        // Copied into an array because AddMessage takes string[]. Items rejected by IsSomething
        // are dropped there, so ErrorCount can be lower than the input count.
        AddMessage([.. Messages.Concat(aMessages)]);
    }
    
    /// <summary>
    /// Constructor for when the status and
    /// error messages are already given.
    /// </summary>
    /// <param name="aStatus">Valid category of HTTP statuses.</param>
    /// <param name="aMessages">Error message(s).</param>
    public AppException(HttpStatusCode aStatus, params string[] aMessages)
    {
        Status = aStatus;
        AddMessage(aMessages);
    }

    /// <summary>
    /// Constructor for when the status and error messages are already given.
    /// </summary>
    /// <param name="aStatus">Valid category of HTTP statuses.</param>
    /// <param name="aMessage">Error message.</param>
    public AppException(HttpStatusCode aStatus, string aMessage = "")
    {
        Status = aStatus;
        // The default "" goes through AddMessage's filter. With no message given, Messages stays
        // empty and Message is "".
        AddMessage([aMessage]);
    }

    /// <summary>
    /// Adds an error message to its list of messages.
    /// </summary>
    /// <param name="aMessages">Error message(s).</param>
    /// <returns>The current exception instance.</returns>
    public AppException AddMessage(params string[] aMessages)
    {
        // Concat is lazy, so Messages is a deferred chain that grows one layer per call.
        // ErrorCount and Message enumerate it again on every read.
        Messages = Messages.Concat(aMessages.Where(m => m.IsSomething()));
        return this;
    }
}
