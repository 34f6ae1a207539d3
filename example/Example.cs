using System;
using System.Windows.Forms;
using bboard;

/// <summary>
/// A square painted through GDI, red while Ctrl is held and blue otherwise.
/// </summary>
public class Example : Form
{
  UndoItem undo = new UndoItem { map = new BoardMap(), zoom = 100 };

  Example()
  {
    Text = "bboard, zoom " + undo.zoom + "%";
    var timer = new Timer { Interval = 200, Enabled = true };
    timer.Tick += (s, e) => Invalidate();
    Paint += (s, e) =>
    {
      IntPtr hdc = e.Graphics.GetHdc();
      IntPtr brush = GDI.CreateSolidBrush(GDI.CtrlKey ? 0x0000FF : 0xFF0000);
      var rect = new GDI.RECT(20, 20, 120, 120);
      GDI.FillRect(hdc, ref rect, brush);
      GDI.DeleteObject(brush);
      e.Graphics.ReleaseHdc(hdc);
    };
  }

  [STAThread]
  static void Main()
  {
    Application.Run(new Example());
  }
}
