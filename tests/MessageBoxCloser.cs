using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CybeVel.Revit.FramingExtensions4D.Tests
{
    /// <summary>
    /// Closes the message boxes that a call shows and keeps their texts. A modal box runs its own message loop,
    /// so a WinForms timer started before the call fires while the box is open.
    /// </summary>
    internal sealed class MessageBoxCloser : IDisposable
    {
        /// <summary>
        /// A WinForms timer ticks on the thread that created it, so the closer must be made on the
        /// thread that shows the box.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 100 };

        public List<string> Texts { get; } = new List<string>();

        public MessageBoxCloser()
        {
            _timer.Tick += (sender, e) =>
            {
                // OpenForms is copied first because Close removes forms from it during the loop.
                foreach (Form form in Application.OpenForms.OfType<Form>().ToList())
                {
                    // Mono's message box form keeps the message in this field.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Where the field is absent, the form's caption is recorded instead.
                    Texts.Add((string)text?.GetValue(form) ?? form.Text);
                    form.Close();
                }
            };
            _timer.Start();
        }

        public void Dispose()
        {
            // After Dispose no box is closed any more, so a box shown later blocks.
            _timer.Dispose();
        }
    }

}
