using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace tests
{
    /// <summary>
    /// Drives the modal windows a job opens: each step gets the next window shown and acts on it
    /// through its own controls and handlers; a window left without a step is cancelled (test helper).
    /// </summary>
    public static class Ui
    {
        public static T Run<T>(Func<T> job, params Action<Form>[] steps)
        {
            Queue<Action<Form>> pending = new Queue<Action<Form>>(steps);
            HashSet<Form> seen = new HashSet<Form>();
            Exception failure = null;
            Timer timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                if (Application.OpenForms.Count == 0) return;
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                if (!top.Visible || seen.Contains(top)) return;
                seen.Add(top);
                Action<Form> step = pending.Count > 0 ? pending.Dequeue() : null;
                // The step runs from the window's message queue, not inside this tick, so that a
                // message box it opens is reached by a later tick.
                top.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        if (step != null) step(top);
                        else top.DialogResult = DialogResult.Cancel;
                    }
                    catch (Exception ex)
                    {
                        failure = failure ?? ex;
                        top.DialogResult = DialogResult.Cancel;
                        top.Close();
                    }
                }));
            };
            timer.Start();
            // A window the steps can't reach (a message box) would wait forever: the run stops.
            System.Threading.Timer watchdog = new System.Threading.Timer(_ =>
            {
                Console.WriteLine("Una ventana quedó sin respuesta; se detienen las pruebas.");
                Environment.Exit(3);
            }, null, 120000, System.Threading.Timeout.Infinite);
            try
            {
                T result = job();
                if (failure != null) throw new Exception("Error en la ventana", failure);
                return result;
            }
            finally
            {
                watchdog.Dispose();
                timer.Stop();
                timer.Dispose();
                // Closed dialogs are disposed here rather than by the finalizer, which runs too late.
                foreach (Form f in seen) f.Dispose();
            }
        }

        public static TControl Get<TControl>(Form f, string name) where TControl : Control
        {
            return (TControl)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(f);
        }

        public static void Click(Form f, string handler, EventArgs e = null)
        {
            f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, e ?? EventArgs.Empty });
        }

        /// <summary>
        /// Edits a grid's cell as the user does: makes it current, opens its editor, picks the item
        /// with the text in a list (none: opens and closes the list) or types the text, ends the
        /// edit (or cancels it with Escape) and lets the window handle what that posted, as before
        /// the user's next step.
        /// </summary>
        public static void Celda(DataGridView g, int row, string column, string text, bool escape = false)
        {
            g.Focus();
            g.CurrentCell = g.Rows[row].Cells[column];
            // Under Mono the first list editor of a form is dropped while the form makes its
            // bindings; as for the user, a second try opens it.
            if (!g.BeginEdit(true) || g.EditingControl == null) g.BeginEdit(true);
            ComboBox list = g.EditingControl as ComboBox;
            if (list != null && text == null)
            {
                list.DroppedDown = true;
                list.DroppedDown = false;
            }
            else if (list != null)
            {
                list.SelectedIndex = list.FindStringExact(text);
                Assert.True(list.SelectedIndex >= 0, "No está en la lista: " + text);
            }
            else g.EditingControl.Text = text;
            if (escape) typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { Keys.Escape });
            else g.EndEdit();
            Application.DoEvents();
        }

        public static void Text(Form f, string name, string value)
        {
            Get<Control>(f, name).Text = value;
        }
    }
}
