/*
 * Empty EventArgs subclass that carries no data and only identifies the event by its type.
 */
using System;

namespace RM645HC
{
    public class ComPortState_ChangeEventArgs : EventArgs
    {
    }
}
