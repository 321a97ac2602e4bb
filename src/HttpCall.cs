/*
 * Builds and sends HTTP requests on an HttpClient and either returns the raw response or turns the
 * body into a typed result. The request body is left empty for GET or when no object is given;
 * otherwise it becomes form-encoded pairs or serialized text labelled with the content type's
 * description. The generic SendAsync only calls SendKeepHeadersAsync and drops the flattened
 * response headers it gets back. A failed status becomes an HttpRequestException whose message is
 * the JSON of a DTOCallErrorResponse.
 */
using System.Net.Http;
using System.Runtime.Serialization;
using VelneRa.Common.Library.Enumerators;
using VelneRa.Common.Library.Extensions;

namespace VelneRa.Common.Library;

/// <summary>
/// HttpCall
/// </summary>
public static class HttpCall
{
    /// <summary>
    /// error message
    /// </summary>
    private const string _ErrorMessage = "Http Call Result: {0} {1} | Error Message: {2}";

    /// <summary>
    /// Http call
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="aClient"></param>
    /// <param name="aVerb"></param>
    /// <param name="aEndpoint"></param>
    /// <param name="aHeaders"></param>
    /// <param name="aObject"></param>
    /// <param name="aContenType"></param>
    /// <returns></returns>
    public static async Task<T> SendAsync<T>(this HttpClient aClient, HttpMethod aVerb, string aEndpoint, IDictionary<string, string>? aHeaders = default, dynamic? aObject = default, Enums.ContentType aContenType = Enums.ContentType.Json) where T : class
    {
        // The cast to object makes this call bind at compile time instead of going through dynamic
        // dispatch.
        Tuple<T, Dictionary<string, string>> result = await SendKeepHeadersAsync<T>(aClient, aVerb, aEndpoint, aHeaders, (object?)aObject, aContenType);
        return result.Item1;
    }
    
    /// <summary>
    /// Send http call
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="aClient"></param>
    /// <param name="aVerb"></param>
    /// <param name="aEndpoint"></param>
    /// <param name="aHeaders"></param>
    /// <param name="aObject"></param>
    /// <param name="aContenType"></param>
    /// <returns></returns>
    public static async Task<Tuple<T, Dictionary<string, string>>> SendKeepHeadersAsync<T>(this HttpClient aClient, HttpMethod aVerb, string aEndpoint, IDictionary<string, string>? aHeaders = default, dynamic? aObject = default, Enums.ContentType aContenType = Enums.ContentType.Json) where T : class
    {
        // Any content type other than form-urlencoded gets the JSON-serialized object, with the
        // enum's description as the media type.
        HttpRequestMessage request = aVerb.Equals(HttpMethod.Get) || aObject == null ? 
            new HttpRequestMessage(aVerb, aEndpoint) : 
            new HttpRequestMessage(aVerb, aEndpoint) { 
                Content = aContenType == Enums.ContentType.X_WWW_form_UrlEncoded ? 
                    new FormUrlEncodedContent(Util.ObjectToDictionary(aObject)) :
                    new StringContent(Util.ObjectToJson(aObject), System.Text.Encoding.UTF8, aContenType.GetDescription())
            };       

        if (aHeaders.IsNotNull())
        {
            foreach (KeyValuePair<string, string> header in aHeaders!)
            {
                // Each pair is added to the request headers, not the content headers.
                request.Headers.Add(header.Key, header.Value);
            }
        }

        HttpResponseMessage response = await aClient.SendAsync(request);
        // The body is only read on the success path or the error path below, never both.
        var httpContent = response.Content;

        // A body that deserializes to null yields a null Item1. Response headers with several
        // values are joined, so values a and b become "a, b". Only response.Headers are copied,
        // not content headers.
        if (response.IsSuccessStatusCode)
            return new Tuple<T, Dictionary<string, string>>(
                (await httpContent.ReadAsStringAsync()).JsonToObject<T>() ?? default!, 
                response.Headers.ToDictionary(h => h.Key, h => string.Join(", ", h.Value)));            
        else
        {
            // A 404, for example, gives StatusCode 404, its reason phrase, and the raw body text,
            // so callers can parse the exception message back into this shape.
            DTOCallErrorResponse error = new()
            {
                StatusCode = (int)response.StatusCode,
                Reason = response.ReasonPhrase,
                Content = await httpContent.ReadAsStringAsync()
            };

            throw new HttpRequestException(error.ToJson());
        }        
    }

    /// <summary>
    /// Send async
    /// </summary>
    /// <param name="aClient"></param>
    /// <param name="aVerb"></param>
    /// <param name="aEndpoint"></param>
    /// <param name="aHeaders"></param>
    /// <param name="aObject"></param>
    /// <param name="aContenType"></param>
    /// <returns></returns>
    public static async Task<HttpResponseMessage> SendAsync(this HttpClient aClient, HttpMethod aVerb, string aEndpoint, IDictionary<string, string>? aHeaders = default, dynamic? aObject = default, Enums.ContentType aContenType = Enums.ContentType.Json)
    {
        HttpRequestMessage request;
        // Same body choice as SendKeepHeadersAsync, written as branches so the JSON content can be
        // adjusted before sending.
        if (aVerb.Equals(HttpMethod.Get) || aObject == null)
            request = new HttpRequestMessage(aVerb, aEndpoint);
        else if (aContenType == Enums.ContentType.X_WWW_form_UrlEncoded)
            request = new HttpRequestMessage(aVerb, aEndpoint) { Content = new FormUrlEncodedContent(Util.ObjectToDictionary(aObject)) };
        else
        {
            StringContent content = new StringContent(Util.ObjectToJson(aObject), System.Text.Encoding.UTF8, aContenType.GetDescription());
            // Clearing CharSet drops the charset parameter that StringContent adds, so
            // Content-Type carries only the media type; the typed variant keeps it.
            content.Headers.ContentType!.CharSet = "";
            request = new HttpRequestMessage(aVerb, aEndpoint) { Content = content };
        }

        if (aHeaders.IsNotNull())
        {
            foreach (KeyValuePair<string, string> header in aHeaders!)
            {
                request.Headers.Add(header.Key, header.Value);
            }
        }

        // The response is returned unchecked: no status test and no body read, so the caller
        // handles failures.
        return await aClient.SendAsync(request);
    }

    /// <summary>
    /// DTOCallErrorResponse
    /// </summary>
    [Serializable]
    [DataContract]
    public class DTOCallErrorResponse
    {
        /// <summary>
        /// StatusCode
        /// </summary>
        [DataMember]
        public int StatusCode { get; set; }

        /// <summary>
        /// Reason
        /// </summary>
        [DataMember]
        public string? Reason { get; set; }

        /// <summary>
        /// content
        /// </summary>
        [DataMember]
        public string? Content { get; set; }
    }
}
