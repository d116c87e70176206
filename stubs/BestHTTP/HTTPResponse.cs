// Small working replacement for BestHTTP 1.x (HTTP client plug-in): the body of an answer.
using System.Text;

namespace BestHTTP
{
    public class HTTPResponse
    {
        readonly byte[] m_Data;

        internal HTTPResponse(byte[] data) { m_Data = data; }

        /// <summary>The body decoded as UTF-8.</summary>
        public string DataAsText { get { return Encoding.UTF8.GetString(m_Data); } }
    }
}
