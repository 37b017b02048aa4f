using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TunnDoc.Tests
{
    /// <summary>Reaches a form's own fields and handlers, as its controls do.</summary>
    static class WinForms
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Members).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Members).SetValue(target, value);
        }

        /// <summary>Calls a handler of the form, as a click on its control does.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo handler = target.GetType().GetMethods(Members).Single(m => m.Name == method && m.GetParameters().Length == args.Length);
            try
            {
                return handler.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in All(child))
                    yield return inner;
            }
        }

        /// <summary>Pixels that the form's paint handler for the control draws in a colour other
        /// than the background's.</summary>
        public static int PaintedPixels(object form, string handler, Control control)
        {
            using (Bitmap bitmap = Paint(form, handler, control))
                return CountDifferent(bitmap, control.BackColor);
        }

        /// <summary>What the form's paint handler for the control draws on its background.</summary>
        public static Bitmap Paint(object form, string handler, Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(control.BackColor);
                Call(form, handler, control, new PaintEventArgs(g, new Rectangle(0, 0, control.Width, control.Height)));
            }
            return bitmap;
        }

        public static bool Differs(Bitmap bitmap, int x, int y, Color background)
        {
            return Math.Abs(bitmap.GetPixel(x, y).GetBrightness() - background.GetBrightness()) > 0.2;
        }

        public static int CountDifferent(Bitmap bitmap, Color background)
        {
            int count = 0;
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (Differs(bitmap, x, y, background))
                        count++;
            return count;
        }
    }

    /// <summary>
    /// Answers the modal dialogs that code opens, in order, as a user would: a file dialog gets
    /// the path typed into its file name box and Save/Open pressed, a message box gets the button
    /// with the given text pressed. What each dialog said is kept in Seen; a dialog with no answer
    /// left is cancelled.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        readonly Queue<string> answers;
        readonly Timer timer = new Timer { Interval = 100 };
        public readonly List<string> Seen = new List<string>();

        public Dialogs(params string[] answers)
        {
            this.answers = new Queue<string>(answers);
            timer.Tick += Answer;
            timer.Start();
        }

        void Answer(object sender, EventArgs e)
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (dialog == null)
                return;
            FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            Seen.Add(dialog.Text + ": " + (message != null ? message.GetValue(dialog) : ""));
            string answer = answers.Count > 0 ? answers.Dequeue() : "Cancel";
            List<Control> controls = WinForms.All(dialog).ToList();
            ComboBox fileName = controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            if (fileName != null && answer != "Cancel")
            {
                fileName.Text = answer;
                answer = controls.OfType<Button>().Any(b => b.Text == "Save") ? "Save" : "Open";
            }
            Button button = controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
            if (button != null)
                button.PerformClick();
            else
                dialog.Close();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
