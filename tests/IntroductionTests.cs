/*
 * Drives the Introduction window through its UI to check closing, the print-settings dialog and
 * print preview. Open starts the form from its project unit, F reads a named private field through
 * Ui.Field and casts it, and Preview clicks the preview button and collects the page image sizes
 * from the form that opens. The settings tests open the dialog more than once on the same form, so
 * values written in one dialog session are read back in the next.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AxKnTViewLib;
using IntroductionDlg;
using KnTViewLib;
using Xunit;

namespace Tests
{
    public class IntroductionTests
    {
        static Introduction.TWinForm Open() { return Ui.Open<Introduction.TWinForm>(typeof(IntroductionPrj.Units.IntroductionPrj)); }

        static T F<T>(object o, string name) { return (T)Ui.Field(o, name); }

        /// <summary>
        /// Clicks the preview button and, in the callback for the form that opens, takes every
        /// PictureBox inside that form's first control and returns their image sizes in control
        /// order; the result stays null if no form reaches the callback.
        /// </summary>
        static Size[] Preview(Form form)
        {
            Size[] pages = null;
            Ui.WhenOpen<Form>(() => Ui.Click(form, "cmdPrintPreview"), f => pages = f.Controls[0].Controls.OfType<PictureBox>().Select(p => p.Image.Size).ToArray());
            return pages;
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            // Not wrapped in using, because the exit menu is expected to close the window itself;
            // the assertion accepts either disposal or hiding.
            var form = Open();
            Ui.Click(form, "mnuExit");
            Assert.True(form.IsDisposed || !form.Visible);
        }

        [Fact]
        public void PrintSettingsKeepTheChosenValuesAndCancelKeepsTheOldOnes()
        {
            using (var form = Open())
            {
                Ui.WhenOpen<TPrintSettingDlg>(() => Ui.Click(form, "mnuPrintSetting"), dlg =>
                {
                    // The dialog works on the form's own chart instance, not on a copy.
                    Assert.Same(Ui.Chart(form), F<AxKnTView>(dlg, "KnTView1"));
                    Assert.Equal(6m, F<NumericUpDown>(dlg, "numBreakItem").Maximum);
                    F<ComboBox>(dlg, "cboOrientation").SelectedIndex = 1;
                    F<ComboBox>(dlg, "cboPaperSize").SelectedIndex = 3;
                    F<CheckBox>(dlg, "chkBreak").Checked = true;
                    F<NumericUpDown>(dlg, "numBreakItem").Value = 4;
                    F<NumericUpDown>(dlg, "numMag").Value = 150;
                    Ui.Click(dlg, "cmdOK");
                });
                // The dialog's choices land in this object held by the form once OK is clicked,
                // and printing later reads these fields.
                object settings = Ui.Field(form, "dlgPrintSetting");
                Assert.Equal(1, F<int>(settings, "iOrientation"));
                // Combo index 3 is stored as paper size 13, so the field holds a mapped value
                // rather than the index, and reopening the dialog shows index 3 again.
                Assert.Equal(13, F<int>(settings, "iPaperSize"));
                Assert.True(F<bool>(settings, "blnBreak"));
                Assert.Equal(4, F<int>(settings, "iBreakItem"));
                Assert.Equal(150, F<int>(settings, "iMag"));
                Ui.WhenOpen<TPrintSettingDlg>(() => Ui.Click(form, "mnuPrintSetting"), dlg =>
                {
                    Assert.Equal(3, F<ComboBox>(dlg, "cboPaperSize").SelectedIndex);
                    Assert.Equal(4m, F<NumericUpDown>(dlg, "numBreakItem").Value);
                    F<ComboBox>(dlg, "cboPaperSize").SelectedIndex = 0;
                    F<CheckBox>(dlg, "chkMono").Checked = true;
                    Ui.Click(dlg, "cmdCancel");
                });
                // Cancel discards both the paper-size change and the mono tick, so the stored
                // values stay those from the OK session.
                Assert.Equal(13, F<int>(settings, "iPaperSize"));
                Assert.False(F<bool>(settings, "blnMono"));
            }
        }

        [Fact]
        public void PrintPreviewUsesTheChosenSettings()
        {
            using (var form = Open())
            {
                // With default settings a single page comes out, wider than it is tall.
                Assert.Equal(new[] { new Size(1169, 827) }, Preview(form));
                Ui.WhenOpen<TPrintSettingDlg>(() => Ui.Click(form, "mnuPrintSetting"), dlg =>
                {
                    F<ComboBox>(dlg, "cboOrientation").SelectedIndex = 1;
                    F<CheckBox>(dlg, "chkBreak").Checked = true;
                    F<NumericUpDown>(dlg, "numBreakItem").Value = 3;
                    Ui.Click(dlg, "cmdOK");
                });
                // Orientation index 1 swaps width and height, and a break every 3 items splits the
                // six rows into two pages.
                Assert.Equal(new[] { new Size(827, 1169), new Size(827, 1169) }, Preview(form));
                // No item carries its own page-break flag, so the split comes from the dialog
                // settings alone.
                Assert.All(Enumerable.Range(1, 6), i => Assert.False(Ui.Chart(form).Items.Item(i).PageBreak));
            }
        }
    }
}
