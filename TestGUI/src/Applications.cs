using ArtOfTest.Core.IO;
using ArtOfTest.Core.Utilities;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Controls;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Controls.XamlControls;
using ArtOfTest.WebAii.TestTemplates;
using ArtOfTest.WebAii.Win32.Dialogs;
using ArtOfTest.WebAii.ObjectModel;
using ArtOfTest.WebAii.Design.Execution;
using Silverlight = ArtOfTest.WebAii.Silverlight;
using ArtOfTest.Common.UnitTesting;
using System.ComponentModel;
namespace TestGUI
{
	/// <summary>
	/// Container for applications related to the site.
	/// Use this to access browsers and their applications.
	/// </summary>
	/// <example>
	/// <code>
	/// 	Applications.MyTestBrowser.Maximize();
	/// </code>
	/// </example>
	public class Applications
	{
		/// <summary>
		/// Kept so that browsers and their applications can be reached. This class exposes no
		/// members beyond its constructor.
		/// </summary>
		private Manager _manager;
		public Applications(Manager manager)
		{
			_manager = manager;
		}
	}
}
