namespace WebSocketSharp
{
  /// <summary>
  /// Indicates whether a reserved bit of a frame is set.
  /// </summary>
  internal enum Rsv : byte
  {
    /// <summary>
    /// The bit is not set.
    /// </summary>
    Off,
    /// <summary>
    /// The bit is set.
    /// </summary>
    On
  }
}
