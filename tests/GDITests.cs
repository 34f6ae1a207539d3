/*
 * Tests key-state reads and rectangle filling, pressing real keys through xdotool and drawing into
 * a bitmap through its device context.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using bboard;
using Xunit;

public class GDITests
{
  [Fact]
  public void KeyStateReadsHeldKeysAndLocks()
  {
    using (var xdotool = Process.Start("xdotool", "key Caps_Lock keydown Control_L sleep 3 keyup Control_L key Caps_Lock"))
    {
      // Polls at most 100 times 20 ms (about 2 s), inside the 3 s hold, so the asserts run while
      // left Ctrl is down.
      for (int i = 0; i < 100 && !GDI.CtrlKey; i++)
        Thread.Sleep(20);
      Assert.True(GDI.CtrlKey);
      Assert.True(GDI.CtrlLKey);
      Assert.False(GDI.CtrlRKey);
      Assert.False(GDI.ShiftKey);
      Assert.True(GDI.CapsLock);
      // Waiting lets the script release Ctrl and toggle Caps Lock back.
      xdotool.WaitForExit();
    }
  }

  [Fact]
  public void FillRectFillsWithTheBrushUpToRightAndBottom()
  {
    using (var bitmap = new Bitmap(8, 8))
    {
      using (var graphics = Graphics.FromImage(bitmap))
      {
        IntPtr hdc = graphics.GetHdc();
        // Expects 13 back as the previous mode while setting 7.
        Assert.Equal(13, GDI.SetROP2(hdc, 7));
        IntPtr brush = GDI.CreateSolidBrush(0x0000FF);
        var rect = new GDI.RECT(2, 2, 5, 5);
        GDI.FillRect(hdc, ref rect, brush);
        GDI.DeleteObject(brush);
        graphics.ReleaseHdc(hdc);
      }
      Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(4, 4).ToArgb());
      // The fill stops short of right and bottom, so (4,4) is red while (5,5) keeps the blank
      // bitmap's zero.
      Assert.Equal(0, bitmap.GetPixel(5, 5).ToArgb());
    }
  }
}
