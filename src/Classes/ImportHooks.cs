/*
 * Declares a callback taking a window handle and an integer, returning bool.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace ColourChimp.Classes
{
    internal delegate bool EnumDelegate(IntPtr hWnd, int lParam);
}
