using Microsoft.AspNetCore.Http;
using System;

namespace VelneRa.Common.Library
{
    public class CookieHelper
    {

        private readonly HttpResponse _Response;

        public CookieHelper(HttpResponse aResponse)
        {
            _Response = aResponse;
        }

        /// <summary>
        /// When aRemember is false, no expiry is set, so the browser treats it as a session cookie.
        /// </summary>
        public void Add(string aKey, string aValue, bool aRemember = true)
        {
            CookieOptions option = new CookieOptions();
            option.IsEssential = true;

            if(aRemember) 
            {
                option.Expires = DateTime.Now.AddDays(1);
                // Browsers give Max-Age precedence over Expires, so the 14-day MaxAge decides the
                // lifetime.
                option.MaxAge = TimeSpan.FromDays(14);
            }

            _Response.Cookies.Append(aKey, aValue, option);
        }

        public void Destroy(string aKey)
        {
            _Response.Cookies.Delete(aKey);
        }
    }
}
