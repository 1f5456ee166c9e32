// Stand-in for the Test Studio runner, and the start of TestGUI.exe: `TestGUI.exe URL` opens URL,
// then runs semclick's coded steps in their order.
using System;
using System.Linq;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design;
using ArtOfTest.WebAii.Silverlight;
using ArtOfTest.WebAii.TestTemplates;

namespace TestGUI
{
	internal static class TestRunner
	{
		private static int Main(string[] args)
		{
			return Run(new semclick(), args[0]);
		}

		internal static int Run(BaseWebAiiTest test, string url)
		{
			var manager = new Manager();
			manager.ActiveBrowser.NavigateTo(url);
			foreach (var method in test.GetType().GetMethods().Where(method => method.IsDefined(typeof(CodedStepAttribute), false)).OrderBy(method => method.MetadataToken))
			{
				var step = (CodedStepAttribute)Attribute.GetCustomAttribute(method, typeof(CodedStepAttribute));
				Console.WriteLine(step.Description);
				if (step.RequiresSilverlight && SilverlightAppFinder.SilverlightApps(manager.ActiveBrowser).Count == 0)
				{
					Console.WriteLine("No Silverlight app in " + url);
					return 1;
				}
				method.Invoke(test, null);
			}
			return 0;
		}
	}
}
