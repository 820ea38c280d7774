/*
 * Declares the public delegate signature for tab-out events, taking a sender and
 * PaneTabOutEventArgs.
 */
using System;

namespace Calbevex.IDConfigTool
{
    public delegate void PaneTabOutHandler(Object sender, PaneTabOutEventArgs e);
}
