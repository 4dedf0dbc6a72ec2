using System;
using System.Drawing;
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
    }
}
