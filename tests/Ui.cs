using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AxKnTViewLib;
using KnTViewLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Opens a program's form as its start does, and drives it as a user does.</summary>
    static class Ui
    {
        public static T Open<T>(Type start) where T : Form
        {
            RuntimeHelpers.RunClassConstructor(start.TypeHandle);
            T form = (T)Activator.CreateInstance(typeof(T), true);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static AxKnTView Chart(Form f) { return (AxKnTView)Field(f, "KnTView1"); }

        public static string Text(AxKnTView chart, int item, int column) { return Convert.ToString(chart.Items.Item(item).Cells.Item(column).Value); }

        public static void Click(object form, string control)
        {
            object c = Field(form, control);
            for (Control p = (c as Control)?.Parent; p != null; p = p.Parent)
                if (p is TabPage) ((TabControl)p.Parent).SelectedTab = (TabPage)p;
            if (c is MenuItem) ((MenuItem)c).PerformClick();
            else if (c is Button) ((Button)c).PerformClick();
            else typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        static void Raise(Control c, string name, EventArgs e)
        {
            typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        /// <summary>Presses, drags through the points and releases a mouse button on the chart.</summary>
        public static void Drag(AxKnTView chart, MouseButtons button, params PointF[] points)
        {
            PointF first = points[0], last = points[points.Length - 1];
            Raise(chart, "OnMouseDown", new MouseEventArgs(button, 1, (int)first.X, (int)first.Y, 0));
            foreach (PointF p in points.Skip(1)) Raise(chart, "OnMouseMove", new MouseEventArgs(button, 0, (int)p.X, (int)p.Y, 0));
            Raise(chart, "OnMouseUp", new MouseEventArgs(button, 1, (int)last.X, (int)last.Y, 0));
            Application.DoEvents();
        }

        public static void Press(AxKnTView chart, PointF p, MouseButtons button = MouseButtons.Left) { Drag(chart, button, p); }

        public static void Move(AxKnTView chart, PointF p) { Raise(chart, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, (int)p.X, (int)p.Y, 0)); }

        public static void Key(AxKnTView chart, Keys key) { Raise(chart, "OnKeyDown", new KeyEventArgs(key)); }

        public static PointF Center(RectangleF r) { return new PointF(r.Left + r.Width / 2, r.Top + r.Height / 2); }

        /// <summary>Where the chart draws a piece's bar.</summary>
        public static RectangleF Bar(AxKnTView chart, Piece p) { return chart.Layout().Bars[p]; }

        /// <summary>The middle of a related line's last stretch, as the chart draws it.</summary>
        public static PointF LineAt(AxKnTView chart, KnTViewLib.RelatedLine l)
        {
            PointF[] pts = chart.LinePoints(chart.Layout(), l);
            PointF a = pts[pts.Length - 2], b = pts[pts.Length - 1];
            return new PointF((a.X + b.X) / 2, (a.Y + b.Y) / 2);
        }

        /// <summary>Runs act with a key held down, as Mono's X11 keyboard state records a key the user holds.</summary>
        public static void Holding(Keys key, Action act)
        {
            object keyboard = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            byte[] state = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(keyboard);
            state[(int)key] = 0x80;
            try { act(); } finally { state[(int)key] = 0; }
        }

        /// <summary>Clicks a message box's button of the given result.</summary>
        public static void Answer(Form box, DialogResult result)
        {
            foreach (Button b in box.Controls.OfType<Button>())
                if (b.DialogResult == result) { b.PerformClick(); return; }
            box.DialogResult = result;
        }

        /// <summary>The middle of a balloon as the chart draws it.</summary>
        public static PointF BalloonAt(AxKnTView chart, KnTViewLib.Balloon b)
        {
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                PointF anchor;
                return Center(chart.BalloonRect(g, chart.Layout(), b, out anchor));
            }
        }

        /// <summary>
        /// Runs act while a context menu that open shows is up (with the menu's place on the
        /// screen), then closes it.
        /// </summary>
        public static void WhenMenu(ContextMenu menu, Action open, Action<Point> act)
        {
            bool done = false;
            FieldInfo wnd = typeof(Menu).GetField("Wnd", BindingFlags.NonPublic | BindingFlags.Instance);
            var timer = new System.Threading.Timer(_ =>
            {
                Control window = wnd.GetValue(menu) as Control;
                if (window == null || done) return;
                done = true;
                window.BeginInvoke((Action)(() => { act(window.PointToScreen(Point.Empty)); window.Hide(); }));
            }, null, 100, 100);
            try { open(); } finally { timer.Dispose(); }
            Assert.True(done, "the menu did not open");
        }

        /// <summary>Clicks the help picture and answers the message it shows.</summary>
        public static string Help(Form form)
        {
            string text = null;
            WhenOpen<Form>(() => Click(form, "picAlert"), box => text = Shown(box));
            return text;
        }

        /// <summary>The text a window shows: its title, its controls' and its own (a message box draws its message).</summary>
        public static string Shown(Form f)
        {
            var texts = f.Controls.Cast<Control>().Select(c => c.Text).ToList();
            texts.Add(f.Text);
            foreach (FieldInfo fi in f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                if (fi.FieldType == typeof(string)) texts.Add((string)fi.GetValue(f));
            return string.Join("\n", texts);
        }

        /// <summary>
        /// Runs act on the first window of type T that opens while open runs (a dialog, message box
        /// or menu loop), then closes that window.
        /// </summary>
        public static void WhenOpen<T>(Action open, Action<T> act) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            bool done = false;
            var before = Application.OpenForms.Cast<Form>().ToList();
            timer.Tick += (s, e) =>
            {
                T window = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !before.Contains(f));
                if (window == null || done) return;
                done = true;
                timer.Stop();
                act(window);
                if (!window.IsDisposed && window.Visible) window.Close();
            };
            timer.Start();
            try { open(); } finally { timer.Stop(); timer.Dispose(); }
            Assert.True(done, typeof(T).Name + " did not open");
        }
    }
}
