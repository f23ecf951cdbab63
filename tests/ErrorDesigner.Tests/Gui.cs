using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ErrorDesigner.Tests
{
    /// <summary>
    /// Drives the program's windows from a test: pumps messages, and answers each window that opens
    /// while an action runs, modal ones included, from a timer on the test's own thread.
    /// </summary>
    static class Gui
    {
        public static void Pump(int milliseconds = 300)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Runs the action and hands each form that it opens to answer until answer takes it (returns
        /// true). After a minute every form it opened is closed, so that a window nobody answers
        /// fails the test instead of hanging it.
        /// </summary>
        public static void Run(Action action, Func<Form, bool> answer)
        {
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            HashSet<Form> known = new HashSet<Form>(before);
            DateTime deadline = DateTime.Now.AddMinutes(1);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (DateTime.Now > deadline && !before.Contains(form))
                        form.Close();
                    else if (form.Visible && !known.Contains(form) && answer(form))
                        known.Add(form);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
        }

        /// <summary>
        /// Clicks the button with this text anywhere in the window.
        /// </summary>
        public static void Click(Control window, string text)
        {
            Find<Button>(window).First(b => b.Text.Replace("&", "") == text).PerformClick();
        }

        /// <summary>
        /// Clicks a ribbon button of the window, or one in a button's drop-down.
        /// </summary>
        public static void ClickItem(Control window, params string[] path)
        {
            Item(window, path).PerformClick();
        }

        public static ToolStripItem Item(Control window, params string[] path)
        {
            ToolStripItemCollection items = Find<MenuStrip>(window).First().Items;
            ToolStripItem item = null;
            foreach (string text in path)
            {
                item = items.Cast<ToolStripItem>().First(i => i.Text == text);
                items = (item as ToolStripMenuItem)?.DropDownItems;
            }
            return item;
        }

        public static IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T found)
                    yield return found;
                foreach (T inner in Find<T>(child))
                    yield return inner;
            }
        }

        /// <summary>
        /// The text of a message box; Mono's message box paints it rather than holding a label.
        /// </summary>
        public static string MessageText(Form box)
        {
            FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? box.Text : (string)text.GetValue(box);
        }
    }
}
