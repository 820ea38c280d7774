/*
 * Declares an EventArgs subclass that carries no data.
 */
using System;

namespace Calbevex.IDConfigTool
{
    public class PaneNodeEventArgs : EventArgs
    {
    }
}
