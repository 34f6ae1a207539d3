/*
 * Declares Win32 entry points for key state, drawing mode, solid brushes and rectangle fills, and
 * wraps key and mouse polling in static properties. Held-key properties test the high bit 0x8000
 * of GetKeyState, while CapsLock and NumLock test the low bit 0x1, which holds the toggle state.
 */
using System;
using System.Runtime.InteropServices;
namespace bboard

{
  public static class GDI
  {
    [DllImport("user32")]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern short GetKeyState(System.Windows.Forms.Keys key);
    /// <summary>
    /// Returns the previous drawing mode, so a caller can restore it after drawing; zero means
    /// failure.
    /// </summary>
    [DllImport("gdi32")]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int SetROP2(IntPtr hdc, int fnDrawMode);
    [DllImport("gdi32")]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern bool DeleteObject(IntPtr hObject);
    /// <summary>
    /// The returned brush is a GDI handle that the caller frees with DeleteObject.
    /// </summary>
    [DllImport("gdi32")]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern IntPtr CreateSolidBrush(int crColor);
    [DllImport("user32")]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int FillRect(IntPtr hdc, ref RECT lprc, IntPtr hbr);
    /// <summary>
    /// The sequential layout matches the Win32 RECT, so it can be passed by ref to FillRect, which
    /// fills up to but not including Right and Bottom.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
      public int Left;
      public int Top;
      public int Right;
      public int Bottom;
      public RECT(int left, int top, int right, int bottom)
      {
        Left = left;
        Top = top;
        Right = right;
        Bottom = bottom;
      }
    }

    public static bool CtrlRKey
    {
      get
      {
        // GetKeyState returns a short whose sign bit marks a held key. Masking widens it to int,
        // so a held key gives 0x8000, which is positive, and a released key gives 0. The answer
        // follows the thread's message queue, not the instant hardware state.
        return ((GDI.GetKeyState(System.Windows.Forms.Keys.RControlKey) & 0x8000) > 0);
      }
    }
    public static bool CtrlLKey
    {
      get
      {
        return ((GDI.GetKeyState(System.Windows.Forms.Keys.LControlKey) & 0x8000) > 0);
      }
    }
    public static bool CtrlKey
    {
      get
      {
        return ((GDI.GetKeyState(System.Windows.Forms.Keys.ControlKey) & 0x8000) > 0);
      }
    }
    public static bool ShiftKey
    {
      get
      {
        return ((GDI.GetKeyState(System.Windows.Forms.Keys.ShiftKey) & 0x8000) > 0);
      }
    }
    public static bool ShiftLKey
    {
      get
      {
        return ((GDI.GetKeyState(System.Windows.Forms.Keys.LShiftKey) & 0x8000) > 0);
      }
    }
    public static bool ShiftRKey
    {
      get
      {
        return ((GDI.GetKeyState(System.Windows.Forms.Keys.RShiftKey) & 0x8000) > 0);
      }
    }
    public static bool AltKey
    {
      get
      {
        return ((GDI.GetKeyState(System.Windows.Forms.Keys.Menu) & 0x8000) > 0);
      }
    }
    public static bool AltLKey
    {
      get
      {
        return ((GDI.GetKeyState(System.Windows.Forms.Keys.LMenu) & 0x8000) > 0);
      }
    }
    public static bool AltRKey
    {
      get
      {
        return ((GDI.GetKeyState(System.Windows.Forms.Keys.RMenu) & 0x8000) > 0);
      }
    }
    public static bool CapsLock
    {
      get
      {
        // The low bit is the toggle state, so this is true while Caps Lock is on, whether or not
        // the key is held.
        return ((GDI.GetKeyState(System.Windows.Forms.Keys.Capital) & 0x1) > 0);
      }
    }
    public static bool NumLock
    {
      get
      {
        return ((GDI.GetKeyState(System.Windows.Forms.Keys.NumLock) & 0x1) > 0);
      }
    }
    public static bool LButton
    {
      get
      {
        return ((GDI.GetKeyState(System.Windows.Forms.Keys.LButton) & 0x8000) > 0);
      }
    }
    public static bool RButton
    {
      get
      {
        return ((GDI.GetKeyState(System.Windows.Forms.Keys.RButton) & 0x8000) > 0);
      }
    }
    public static bool Space
    {
      get
      {
        return ((GDI.GetKeyState(System.Windows.Forms.Keys.Space) & 0x8000) > 0);
      }
    }
  }
}
