namespace WebSocketSharp
{
  /// <summary>
  /// Indicates the compression method used to compress a message on
  /// the WebSocket connection.
  /// </summary>
  public enum CompressionMethod : byte
  {
    /// <summary>
    /// Indicates non compression.
    /// </summary>
    None,
    /// <summary>
    /// Indicates DEFLATE.
    /// </summary>
    Deflate
  }
}
