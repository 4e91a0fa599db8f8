using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests;

/// <summary>
/// Finds controls by name as a user finds them on screen, and answers a modal dialog that an
/// action opens.
/// </summary>
public static class Ui
{
    public static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).Single();
    }

    public static IEnumerable<T> All<T>(Control parent) where T : Control
    {
        foreach (Control child in parent.Controls)
        {
            if (child is T found)
                yield return found;
            foreach (T inner in All<T>(child))
                yield return inner;
        }
    }

    /// <summary>
    /// Counts the dark pixels of a drawing, on a grid of every third pixel.
    /// </summary>
    public static int DarkPixels(System.Drawing.Bitmap bitmap)
    {
        int dark = 0;
        for (int x = 0; x < bitmap.Width; x += 3)
            for (int y = 0; y < bitmap.Height; y += 3)
                if (bitmap.GetPixel(x, y).R < 128) dark++;
        return dark;
    }

    /// <summary>
    /// Drops data on target as a finished drag does, keyed by the payload's own type.
    /// </summary>
    public static void Drop(Control target, object payload)
    {
        var data = new DataObject();
        data.SetData(payload.GetType(), payload);
        var args = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.Move);
        typeof(Control).GetMethod("OnDragEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { args });
        typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { args });
    }

    /// <summary>
    /// Runs action; when a modal form of type TForm opens meanwhile, answer is called on it (the
    /// last one opened).
    /// </summary>
    public static void WithDialog<TForm>(Action action, Action<TForm> answer) where TForm : Form
    {
        var timer = new Timer { Interval = 50 };
        bool answered = false;
        timer.Tick += (sender, e) =>
        {
            TForm form = Application.OpenForms.OfType<TForm>().LastOrDefault();
            if (form == null || !form.Visible)
                return;
            timer.Stop();
            answered = true;
            answer(form);
        };
        timer.Start();
        action();
        timer.Stop();
        if (!answered)
            throw new InvalidOperationException(typeof(TForm).Name + " did not open");
    }
}
