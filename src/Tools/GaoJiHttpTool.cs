/*
 * Sends one HTTP request and returns the whole response body as text, using the named encoding
 * both to encode any request body and to decode the reply. Headers are set in a fixed order, so
 * the caller's dictionary can replace Cookie and Origin but not Accept-Encoding, which is written
 * after it. Replies compressed with gzip or deflate are unpacked before they are read.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace NationalBasketballAssociationTools.Tools
{
    public class GaoJiHttpTool
    {
        /// <summary>
        /// 发送一次HTTP请求，按 encoding 读出响应内容；postData 不为空时作为请求体发送
        /// </summary>
        public static string DoRequest_TB(string url, string postData, string referer, string cookie, string origin,
            string encoding, Dictionary<string, string> headers, string method, string contentType, string acceptEncoding)
        {
            // Encoding.GetEncoding throws for an unknown name before any request is made.
            Encoding code = Encoding.GetEncoding(encoding);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.Referer = referer;
            if (cookie != "")
            {
                request.Headers["Cookie"] = cookie;
            }
            request.Headers["Origin"] = origin;
            foreach (KeyValuePair<string, string> header in headers)
            {
                request.Headers[header.Key] = header.Value;
            }
            request.Headers["Accept-Encoding"] = acceptEncoding;
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            // An empty postData sends no body, as a GET needs; any other value is written with the
            // given contentType.
            if (postData != "")
            {
                byte[] body = code.GetBytes(postData);
                request.ContentType = contentType;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
            }
            // GetResponse throws a WebException for error statuses such as 404, so a missing page
            // surfaces as an exception rather than as an empty string.
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), code))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
