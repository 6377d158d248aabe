// DevExpress.Stub: a small working replacement of the DevExpress WinForms controls, built over
// System.Windows.Forms from what the screens in src/win use. It is not DevExpress: only the
// namespaces, types and members the screens name are here.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum Locations { Default, Top, Bottom, Left, Right }

    /// <summary>How a grid column shows its values: a .NET format string such as "yyyy-MM-dd".</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; }

        internal string Format(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (string.IsNullOrEmpty(FormatString)) return value.ToString();
            if (FormatString.Contains("{0")) return string.Format(FormatString, value);
            IFormattable formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(FormatString, null) : value.ToString();
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
    }

    public class AppearanceObject
    {
        public AppearanceObject() { Options = new AppearanceOptions(); }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; private set; }
    }

    /// <summary>Names a built-in DevExpress image; the stand-in has none, so it is only kept.</summary>
    public class DxImageUri
    {
        public string Uri { get; set; }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>What editors and grids take as MenuManager (the ribbon). It carries nothing here.</summary>
    public interface IDXMenuManager { }
}

namespace DevExpress.Data
{
    public class SelectionChangedEventArgs : EventArgs { }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>The wait form: a small borderless window with a caption, shown without taking the focus.</summary>
    public static class SplashScreenManager
    {
        class WaitForm : Form
        {
            protected override bool ShowWithoutActivation { get { return true; } }
        }

        static WaitForm waitForm;

        public static bool IsSplashFormVisible { get { return waitForm != null; } }

        /// <summary>Shows the wait form; does nothing while one is already shown.</summary>
        public static void ShowDefaultWaitForm(string caption, string description)
        {
            if (waitForm != null) return;
            waitForm = new WaitForm
            {
                FormBorderStyle = FormBorderStyle.FixedSingle,
                ControlBox = false,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.CenterScreen,
                ClientSize = new Size(240, 60),
            };
            waitForm.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = caption + "\n" + description });
            waitForm.Show();
            waitForm.Refresh();
        }

        /// <summary>Closes the wait form; does nothing when none is shown.</summary>
        public static void CloseForm()
        {
            if (waitForm == null) return;
            waitForm.Close();
            waitForm.Dispose();
            waitForm = null;
        }
    }
}

// The screens import these namespaces without using a type from them; each holds one type so
// that the namespace exists.
namespace DevExpress.XtraTab
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    internal static class NamespaceMarker { }
}
