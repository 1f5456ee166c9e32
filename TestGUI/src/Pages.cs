/*
 * Page model for a Silverlight test page. Pages hands out a LookUpTablePage tied to the manager's
 * active browser, and its SilverlightApp property finds the hosted Silverlight application and
 * wraps that app's visual finder in SilverlightAppElement. That element exposes a button and two
 * text boxes through getters that search the visual tree again on every access.
 * ExpressionDefinitions holds the same find expressions as reusable objects. Nothing is cached, so
 * each property read builds fresh objects from the browser's current state.
 */
using System.Windows.Automation;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Controls;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Controls.XamlControls;
using ArtOfTest.WebAii.TestTemplates;
using ArtOfTest.WebAii.DragDrop;
using ArtOfTest.WebAii.Win32.Dialogs;
using ArtOfTest.WebAii.ObjectModel;
using ArtOfTest.WebAii.Design.Execution;
using ArtOfTest.WebAii.Design.ScriptingProviders.JavaScript;
using HtmlTag=ArtOfTest.WebAii.Controls.HtmlControls.HtmlTag;
using InputType=ArtOfTest.WebAii.Controls.HtmlControls.HtmlTags.HtmlInput.InputType;
using Silverlight=ArtOfTest.WebAii.Silverlight;
using ArtOfTest.Common.UnitTesting;
namespace TestGUI
{
	/// <summary>
	/// Entry-point into the site's pages.
	/// </summary>
	public class Pages
	{
		/// <summary>
		/// The manager is kept rather than a browser, so ActiveBrowser is read at each page access
		/// and follows whichever browser is active at that moment.
		/// </summary>
		private Manager _manager;
		public Pages(Manager manager)
		{
			_manager = manager;
		}
		
		#region Page Properties
		
		/// <summary>
		/// Navigate to "/LookUpTableTestPage.aspx" and return Page object to interact with elements
		/// </summary>
		public LookUpTablePage LookUpTable 
		{	
			get	
			{
				// A new page object is built on every read, paired with the Find of the browser
				// that is active at that time.
				return new LookUpTablePage("http://localhost:56937/LookUpTableTestPage.aspx", _manager.ActiveBrowser.Find);
			}
		}
		
		#endregion
		#region Page Classes


		public class LookUpTablePage : HtmlPage
		{
			public LookUpTablePage(string url, Find find) : base(url, find)
			{
			}
			
			
			/// <summary>
			/// Provides direct access to the LookUpTablePage.SilverlightAppElement object, which allows you to interact with the SilverlightAppElement when the page LookUpTablePage is loaded
			/// </summary>
			public SilverlightAppElement SilverlightApp
			{
				get
				{
					// Finds the host by id, taking the first object tag that matches, then works
					// out that element's position among the browser's Silverlight apps so the
					// matching app's VisualFind is used; with several apps on one page, this picks
					// the one inside this host.
					var control = Get<HtmlControl>("id=silverlightControlHost", "tagIndex=object:0");
					int index = ArtOfTest.WebAii.Silverlight.SilverlightAppFinder.GetSilverlightAppIndex(control.OwnerBrowser, control);	
					return new SilverlightAppElement(ArtOfTest.WebAii.Silverlight.SilverlightAppFinder.SilverlightApps(control.OwnerBrowser)[index].Find);
				}
			}
			public class SilverlightAppElement : ArtOfTest.WebAii.TestTemplates.XamlElementContainer
			{
				public SilverlightAppElement(Silverlight.VisualFind find) : base(find)
				{
				}
				
				
				/// <summary>
				/// Use to retrieve actual XamlFindExpression objects that are used to find each element in this container.
				/// </summary>
				/// <remarks>
				/// Useful if using Find.ByExpression and you want to reuse the same FindExpressions.
				/// </remarks>
				public ExpressionDefinitions Expressions
				{
					get
					{
						// Returns a fresh instance each time, so changing its fields affects only
						// that copy and never the getters below, which build their own
						// expressions.
						return new ExpressionDefinitions();
					}	
				}			
				
				public ArtOfTest.WebAii.Silverlight.UI.Button ButAddButton
				{
					get
					{
						return Get<ArtOfTest.WebAii.Silverlight.UI.Button>("AutomationId=butAdd", "XamlTag=button");
					}
				}
				public ArtOfTest.WebAii.Silverlight.UI.TextBox Item0Textbox0
				{
					get
					{
						// The expression has two parts around the separator: the first matches the
						// scroll viewer, and the XamlPath then leads down to a text box. This
						// getter and Item0Textbox differ only in the radtreeviewitem index, 5 here
						// against 3.
						return Get<ArtOfTest.WebAii.Silverlight.UI.TextBox>("XamlTag=scrollviewer", "automationid=ScrollViewer", "|", "XamlPath=/border[0]/grid[0]/scrollcontentpresenter[name=ScrollContentPresenter]/itemspresenter[0]/treeviewpanel[0]/radtreeviewitem[5]/grid[name=RootElement]/grid[name=HeaderRow]/grid[1]/contentpresenter[name=EditHeaderElement]/grid[0]/textbox[0]");
					}
				}
				public ArtOfTest.WebAii.Silverlight.UI.TextBox Item0Textbox
				{
					get
					{
						return Get<ArtOfTest.WebAii.Silverlight.UI.TextBox>("XamlTag=scrollviewer", "automationid=ScrollViewer", "|", "XamlPath=/border[0]/grid[0]/scrollcontentpresenter[name=ScrollContentPresenter]/itemspresenter[0]/treeviewpanel[0]/radtreeviewitem[3]/grid[name=RootElement]/grid[name=HeaderRow]/grid[1]/contentpresenter[name=EditHeaderElement]/grid[0]/textbox[0]");
					}
				}
				/// <summary>
				/// Repeats the getters' expressions one for one, so a changed locator must be
				/// edited in both places or Find.ByExpression and the getters will point at
				/// different elements.
				/// </summary>
				public class ExpressionDefinitions
				{
					public Silverlight.XamlFindExpression ButAddButton = new Silverlight.XamlFindExpression( "AutomationId=butAdd", "XamlTag=button");

					public Silverlight.XamlFindExpression Item0Textbox0 = new Silverlight.XamlFindExpression( "XamlTag=scrollviewer", "automationid=ScrollViewer", "|", "XamlPath=/border[0]/grid[0]/scrollcontentpresenter[name=ScrollContentPresenter]/itemspresenter[0]/treeviewpanel[0]/radtreeviewitem[5]/grid[name=RootElement]/grid[name=HeaderRow]/grid[1]/contentpresenter[name=EditHeaderElement]/grid[0]/textbox[0]");

					public Silverlight.XamlFindExpression Item0Textbox = new Silverlight.XamlFindExpression( "XamlTag=scrollviewer", "automationid=ScrollViewer", "|", "XamlPath=/border[0]/grid[0]/scrollcontentpresenter[name=ScrollContentPresenter]/itemspresenter[0]/treeviewpanel[0]/radtreeviewitem[3]/grid[name=RootElement]/grid[name=HeaderRow]/grid[1]/contentpresenter[name=EditHeaderElement]/grid[0]/textbox[0]");
				}			
			}
		}
		#endregion
	}
}
