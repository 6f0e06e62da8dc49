namespace WebSocketSharp
{
  /// <summary>
  /// Indicates whether the payload data of a frame is masked.
  /// </summary>
  internal enum Mask : byte
  {
    /// <summary>
    /// The payload data is not masked.
    /// </summary>
    Off,
    /// <summary>
    /// The payload data is masked.
    /// </summary>
    On
  }
}
