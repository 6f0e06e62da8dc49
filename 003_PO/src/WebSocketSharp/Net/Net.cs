using System.Net;
using System.Net.Sockets;
using System.Security.Principal;

namespace WebSocketSharp.Net
{
    /// <summary>
    /// These are flag-style values (Digest 1, Basic 8, Anonymous 32768); None = 0 means that no
    /// scheme is allowed.
    /// </summary>
    public enum AuthenticationSchemes
    {
        /// <summary>
        /// Indicates allow anonymous authentication.
        /// </summary>
        Anonymous = 32768,

        //
        // 요약:
        //     Indicates digest authentication.
        Digest = 1,
        //
        // 요약:
        //     Indicates basic authentication.
        Basic = 8,

        /// <summary>
        /// Indicates that no authentication is allowed.
        /// </summary>
        None = 0
    }

    /// <summary>
    /// Stages of reading a chunked body, listed in order: data, end of data, trailer and done.
    /// </summary>
    enum InputChunkState
    {
        None,
        Data,
        DataEnded,
        Trailer,
        End
    }

    enum InputState
    {
        RequestLine,
        Headers
    }

    /// <summary>
    /// Tracks how far a line ending has been read: nothing, a carriage return, or a line feed.
    /// </summary>
    enum LineState
    {
        None,
        Cr,
        Lf
    }
}
