using Microsoft.AspNetCore.Http;
using System.Net.Http;
using VelneRa.Common.Library.Extensions;

namespace VelneRa.Common.Library.ApiUtils;

public static class APIUtil
{
    /// <summary>
    /// Obtém a origem de onde partiu uma requisição.
    /// </summary>
    /// <param name="aRequest"></param>
    /// <returns></returns>
    public static string GetRequestOrigin(HttpRequest aRequest)
    {
        return aRequest.Headers.TryGetValue("Origin", out var lResult) ? lResult.FirstOrDefault() : string.Empty;
    }

    /// <summary>
    /// Obtém o relative path de uma Uri.
    /// </summary>
    /// <param name="aUri"></param>
    /// <returns></returns>
    public static string GetRelativePath(string aUri)
    {
        // Only the query is cut here; a '#' fragment stays in the result.
        string lPath = aUri.Contains("?") ? aUri.Substring(0, aUri.IndexOf("?")) : aUri;
        int lStart = lPath.Contains("://") ? lPath.IndexOf('/', lPath.IndexOf("://") + 3) : lPath.IndexOf('/');
        // An address with no path is its root, and a text with no slash is already relative.
        if (lStart < 0)
            return lPath.Contains("://") ? "/" : lPath;

        return lPath.Substring(lStart, lPath.Length - lStart);
    }

    /// <summary>
    /// Download content to stream async.
    /// </summary>
    /// <param name="aUri"></param>
    /// <returns></returns>
    public static async Task<Stream> DownloadContentToStreamAsync(string aUri)
    {
        // The client is disposed on return, but the bytes are already buffered, so the returned
        // stream stands on its own.
        using var httpClient = new HttpClient();

        var ret = await httpClient.GetByteArrayAsync(aUri);

        return new MemoryStream(ret);
    }

    /// <summary>
    /// Converte um <typeparamref name="T"/> em um <typeparamref name="T"/> object
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="aObject"></param>
    /// <returns></returns>
    public static T ParseObject<T>(object aObject) where T : class
    {
        return aObject.ToJson().JsonToObject<T>();
    }

    /// <summary>
    /// Query params attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class QueryParamAttribute(string aParamName) : Attribute
    {
        private readonly string _Name = aParamName;

        public string PropName => _Name;
    }
}
