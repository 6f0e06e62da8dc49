namespace WebSocketSharp
{
  /// <summary>
  /// Indicates the frame type.
  /// </summary>
  internal enum Opcode : byte
  {
    /// <summary>
    /// A continuation frame.
    /// </summary>
    Cont = 0x0,
    /// <summary>
    /// A text frame.
    /// </summary>
    Text = 0x1,
    /// <summary>
    /// A binary frame.
    /// </summary>
    Binary = 0x2,
    /// <summary>
    /// A close frame.
    /// </summary>
    Close = 0x8,
    /// <summary>
    /// A ping frame.
    /// </summary>
    Ping = 0x9,
    /// <summary>
    /// A pong frame.
    /// </summary>
    Pong = 0xa
  }
}
