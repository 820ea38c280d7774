/*
 * Declares the internal delegate signature for pane node events, taking a sender and
 * PaneNodeEventArgs.
 */
using System;

namespace Calbevex.IDConfigTool
{
    internal delegate void PaneNodeEventHandler(Object sender, PaneNodeEventArgs e);
}
