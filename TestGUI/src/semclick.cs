/*
 * Coded steps for a Silverlight test that type text through the desktop keyboard into whatever has
 * focus and then press Return. A Pages instance, created on first use, gives access to the page
 * model.
 */
using System;
using System.Windows.Forms;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design;
using ArtOfTest.WebAii.Design.Execution;
using ArtOfTest.WebAii.TestTemplates;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Win32.Dialogs;
using ArtOfTest.WebAii.ObjectModel;
using WebAII = ArtOfTest.WebAii;
using Silverlight = ArtOfTest.WebAii.Silverlight;
using System.Windows.Automation;
using System.Threading;
namespace TestGUI
{
    public class semclick : BaseWebAiiTest
    {
        private Pages _pages;

        public Pages Pages
        {
            get
            {
                // Created once on first read with Manager.Current and reused afterwards.
                if (_pages == null)
                {
                    _pages = new Pages(Manager.Current);
                }
                return _pages;
            }
        }

        [CodedStep(@"Type 'fff' into Item0Textbox0", RequiresSilverlight = true)]
        public void semclick_CodedStep()
        {
            // Waits 2.5 seconds before typing, because desktop keystrokes go to the focused
            // element rather than to a located control.
            Thread.Sleep(2500);
            Manager.Desktop.KeyBoard.TypeText("FFF", 10, 100, false);
        }

        [CodedStep(@"Press Return", RequiresSilverlight = true)]
        public void semclick_CodedStep1()
        {
            Manager.Desktop.KeyBoard.KeyPress(Keys.Return);
        }
    }
}
