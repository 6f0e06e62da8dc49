namespace WebSocketSharp
{
  /// <summary>
  /// Indicates whether a frame is the final frame of a message.
  /// </summary>
  internal enum Fin : byte
  {
    /// <summary>
    /// More frames of the message follow.
    /// </summary>
    More,
    /// <summary>
    /// The final frame of the message.
    /// </summary>
    Final
  }
}
