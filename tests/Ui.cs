/*
 * Runs MainForm on the calling thread as the program would. The helpers create and show the form
 * and spin the message loop for a set time so that queued work completes. They also reach private
 * fields, properties and handlers by reflection, answer modal dialogs from a Windows Forms timer,
 * and write throwaway image folders.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Image_Viewer_Enhanced.Tests
{
    /// <summary>
    /// Starts MainForm as Program.Main does and reaches its private parts, on the X display.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Reflection flags that see private as well as public instance members.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// The args stand for the command line; the pump lets loading and layout finish before the
        /// caller looks at the form.
        /// </summary>
        public static MainForm Start(params string[] args)
        {
            var form = new MainForm(args);
            form.Show();
            Pump();
            return form;
        }

        /// <summary>
        /// A busy loop of DoEvents for the given time, so timers, posted messages and painting run
        /// while the test waits.
        /// </summary>
        public static void Pump(int milliseconds = 200)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
                Application.DoEvents();
        }

        /// <summary>
        /// Looks for a field first and then for a property, only as seen from the runtime type of
        /// target.
        /// </summary>
        public static T Get<T>(object target, string name)
        {
            var field = target.GetType().GetField(name, Any);
            if (field != null)
                return (T)field.GetValue(target);
            return (T)target.GetType().GetProperty(name, Any).GetValue(target);
        }

        /// <summary>
        /// Walks from the runtime type up through its base types, looking only at methods declared
        /// at each level. Private handlers on the form and protected members of base classes are
        /// both found this way. The first level that declares the name wins, and if none does a
        /// MissingMethodException is thrown.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var info = type.GetMethod(method, Any | BindingFlags.DeclaredOnly);
                if (info != null)
                    return info.Invoke(target, args);
            }
            throw new MissingMethodException(method);
        }

        /// <summary>
        /// Sends the keys through the form's ProcessDialogKey, then pumps for 100 ms.
        /// </summary>
        public static void Key(MainForm form, Keys keys)
        {
            Call(form, "ProcessDialogKey", keys);
            Pump(100);
        }

        public static void Click(MainForm form, string item)
        {
            Get<ToolStripMenuItem>(form, item).PerformClick();
            Pump(100);
        }

        public static SuperPictureBox Picture(MainForm form)
        {
            return Get<SuperPictureBox>(form, "pictureBox");
        }

        /// <summary>
        /// Answers the next modal dialog that opens, from a timer on the UI thread.
        /// </summary>
        public static void Answer(Action<Form> answer)
        {
            // Must be called before the action that opens the dialog, because that action blocks
            // in the dialog's own loop, where this timer still ticks. While no modal form is open,
            // the timer keeps ticking.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.Modal)
                    {
                        // Disposing the timer before answering makes it answer only once, and lets
                        // a nested Answer start its own timer.
                        timer.Dispose();
                        answer(open);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Searches the child controls depth-first and returns the first match, or null if none
        /// matches.
        /// </summary>
        public static T Find<T>(Control root, Func<T, bool> match) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                var found = child as T != null && match((T)child) ? (T)child : Find(child, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Clicks the first button found whose text equals the given text exactly.
        /// </summary>
        public static void Press(Form dialog, string button)
        {
            Find<Button>(dialog, b => b.Text == button).PerformClick();
        }

        /// <summary>
        /// A new folder with images of the given names and sizes, each of one colour.
        /// </summary>
        public static string Images(params object[] nameSizeColour)
        {
            // The arguments come in triples of name, Size and Color. The folder gets a new GUID
            // name, so no two tests share files.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            for (int i = 0; i < nameSizeColour.Length; i += 3)
            {
                var size = (Size)nameSizeColour[i + 1];
                using (var bitmap = new Bitmap(size.Width, size.Height))
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear((Color)nameSizeColour[i + 2]);
                    bitmap.Save(Path.Combine(folder, (string)nameSizeColour[i]));
                }
            }
            return folder;
        }
    }
}
