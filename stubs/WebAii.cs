// Stand-in for Telerik's Testing Framework (WebAii): only what TestGUI calls. No Silverlight
// plug-in runs here, so elements inside an app are bound to their expression, not looked up.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Silverlight;

namespace ArtOfTest.WebAii.Core
{
	public class Manager
	{
		public Manager()
		{
			Current = this;
		}

		public static Manager Current { get; private set; }

		/// <summary>
		/// A browser exists here from construction, unlike the framework, where ActiveBrowser is
		/// set only after a browser has been launched.
		/// </summary>
		public Browser ActiveBrowser { get; } = new Browser();

		public Desktop Desktop { get; } = new Desktop();
	}

	public class Browser
	{
		public Browser()
		{
			Find = new Find(this);
		}

		public Find Find { get; }

		internal string Url;
		// The page's tags in order.
		internal List<HtmlControl> Elements;

		internal void NavigateTo(string url)
		{
			Url = url;
			Elements = new List<HtmlControl>();
			string html = new WebClient().DownloadString(url);
			// Tags are read from the downloaded HTML text with a pattern, so no script runs and
			// tags are not nested, unlike the framework's DOM, which is read from a live browser.
			foreach (Match tag in Regex.Matches(html, @"<(\w+)([^>]*)>"))
			{
				string name = tag.Groups[1].Value.ToLowerInvariant();
				var element = new HtmlControl { OwnerBrowser = this, TagName = name, TagIndex = Elements.Count(other => other.TagName == name) };
				foreach (Match attribute in Regex.Matches(tag.Groups[2].Value, @"([\w-]+)\s*=\s*(""[^""]*""|'[^']*'|[^\s>]+)"))
				{
					element.Attributes[attribute.Groups[1].Value] = attribute.Groups[2].Value.Trim('"', '\'');
				}
				Elements.Add(element);
			}
		}
	}

	public class Find
	{
		internal readonly Browser Browser;

		internal Find(Browser browser)
		{
			Browser = browser;
		}
	}

	public class Desktop
	{
		public KeyBoard KeyBoard { get; } = new KeyBoard();
	}

	// Writes the keys it is given to standard output.
	public class KeyBoard
	{
		public void TypeText(string text, int keyTime, int pauseTime, bool unicode)
		{
			Console.WriteLine("typed: " + text);
		}

		public void KeyPress(Keys key)
		{
			Console.WriteLine("pressed: " + key);
		}
	}
}

namespace ArtOfTest.WebAii.Controls.HtmlControls
{
	public class HtmlControl
	{
		public Browser OwnerBrowser { get; internal set; }

		internal string TagName;
		internal int TagIndex;
		internal Dictionary<string, string> Attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		// attr=value, or tagIndex=tag:n for the n-th tag of that name.
		internal bool Meets(string clause)
		{
			// Only exact attr=value and tagIndex clauses match here, unlike the framework's find
			// expressions, which also take partial forms such as name=~part.
			string name = clause.Substring(0, clause.IndexOf('=')), value = clause.Substring(clause.IndexOf('=') + 1);
			if (name == "tagIndex")
			{
				return value == TagName + ":" + TagIndex;
			}
			return Attributes.ContainsKey(name) && Attributes[name] == value;
		}
	}

	public class HtmlTag
	{
	}

	namespace HtmlTags
	{
		public class HtmlInput
		{
			public enum InputType
			{
			}
		}
	}
}

namespace ArtOfTest.WebAii.TestTemplates
{
	public class BaseWebAiiTest
	{
		public Manager Manager
		{
			get { return Manager.Current; }
		}
	}

	public class HtmlPage
	{
		private readonly Find find;

		// Opens url in the browser of find, unless it is there already.
		public HtmlPage(string url, Find find)
		{
			this.find = find;
			if (find.Browser.Url != url)
			{
				find.Browser.NavigateTo(url);
			}
		}

		// The page's first element that meets every clause.
		public T Get<T>(params string[] clauses) where T : HtmlControl
		{
			return (T)(find.Browser.Elements.FirstOrDefault(element => clauses.All(element.Meets))
				?? throw new InvalidOperationException("No element found for " + string.Join(", ", clauses)));
		}
	}

	public class XamlElementContainer
	{
		public XamlElementContainer(VisualFind find)
		{
		}

		public T Get<T>(params string[] clauses) where T : FrameworkElement, new()
		{
			return new T { Expression = new XamlFindExpression(clauses) };
		}
	}
}

namespace ArtOfTest.WebAii.Design
{
	[AttributeUsage(AttributeTargets.Method)]
	public class CodedStepAttribute : Attribute
	{
		public CodedStepAttribute(string description)
		{
			Description = description;
		}

		public string Description { get; private set; }

		public bool RequiresSilverlight { get; set; }
	}
}

namespace ArtOfTest.WebAii.Silverlight
{
	public static class SilverlightAppFinder
	{
		// One app per Silverlight object tag of the page, in page order.
		public static List<SilverlightApp> SilverlightApps(Browser browser)
		{
			return browser.Elements.Where(element => element.TagName == "object" && element.Meets("type=application/x-silverlight-2"))
				.Select(element => new SilverlightApp { Host = element }).ToList();
		}

		public static int GetSilverlightAppIndex(Browser browser, HtmlControl control)
		{
			return SilverlightApps(browser).FindIndex(app => app.Host == control);
		}
	}

	public class SilverlightApp
	{
		internal HtmlControl Host;

		public VisualFind Find { get; } = new VisualFind();
	}

	public class VisualFind
	{
	}

	public class XamlFindExpression
	{
		private readonly string[] clauses;

		public XamlFindExpression(params string[] clauses)
		{
			this.clauses = clauses;
		}

		public override string ToString()
		{
			return string.Join(", ", clauses);
		}
	}

	// An element inside a Silverlight app, bound to the expression that finds it.
	public class FrameworkElement
	{
		internal XamlFindExpression Expression;
	}
}

namespace ArtOfTest.WebAii.Silverlight.UI
{
	public class Button : FrameworkElement
	{
	}

	public class TextBox : FrameworkElement
	{
	}
}

// Namespaces the test files import and call nothing from: one empty placeholder each.
namespace ArtOfTest.Core.IO { internal class Placeholder { } }
namespace ArtOfTest.Core.Utilities { internal class Placeholder { } }
namespace ArtOfTest.Common.UnitTesting { internal class Placeholder { } }
namespace ArtOfTest.WebAii.Controls { internal class Placeholder { } }
namespace ArtOfTest.WebAii.Controls.XamlControls { internal class Placeholder { } }
namespace ArtOfTest.WebAii.DragDrop { internal class Placeholder { } }
namespace ArtOfTest.WebAii.Design.Execution { internal class Placeholder { } }
namespace ArtOfTest.WebAii.Design.ScriptingProviders.JavaScript { internal class Placeholder { } }
namespace ArtOfTest.WebAii.ObjectModel { internal class Placeholder { } }
namespace ArtOfTest.WebAii.Win32.Dialogs { internal class Placeholder { } }
