/*
 * Declares the OnOpen handler signature, which passes plain EventArgs only.
 */
using System;

namespace Unity.WebSockets
{
    public delegate void OnOpen(object sender, EventArgs e);
}
