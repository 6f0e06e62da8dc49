/*
 * Declares an event-argument type that carries no data of its own.
 */
namespace PO
{
    using System;

    public class Message : EventArgs
    {

    }
}
