/*
 * Serves the site files over HTTP for the class's tests. It checks that Pages binds each app
 * element to the same expression its Expressions give. It also checks that running semclick
 * against the served test page types FFF and then presses Enter.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using ArtOfTest.WebAii.Core;
using TestGUI;
using Xunit;

namespace Tests
{
	// Serves LookUpTable/web at localhost:56937, where Pages looks for the site.
	public class Site
	{
		private readonly HttpListener listener = new HttpListener();

		public Site()
		{
			// Climbs four folders up from the test output folder to reach the site files.
			string web = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../LookUpTable/web");
			listener.Prefixes.Add("http://localhost:56937/");
			listener.Start();
			new Thread(() =>
			{
				while (listener.IsListening)
				{
					var context = listener.GetContext();
					// The request path is appended unchanged to the site folder, so
					// /LookUpTableTestPage.aspx reads that file from it.
					byte[] page = File.ReadAllBytes(web + context.Request.Url.AbsolutePath);
					context.Response.OutputStream.Write(page, 0, page.Length);
					context.Response.Close();
				}
			}) { IsBackground = true }.Start();
		}
	}

	public class TestGUITests : IClassFixture<Site>
	{
		[Fact]
		public void PagesFindTheAppAndItsElementsByTheirExpressions()
		{
			var app = new Pages(new Manager()).LookUpTable.SilverlightApp;
			var expressions = app.Expressions;
			Assert.Equal(expressions.ButAddButton.ToString(), app.ButAddButton.Expression.ToString());
			Assert.Equal(expressions.Item0Textbox0.ToString(), app.Item0Textbox0.Expression.ToString());
			Assert.Equal(expressions.Item0Textbox.ToString(), app.Item0Textbox.Expression.ToString());
		}

		[Fact]
		public void RunnerTypesFffThenPressesReturn()
		{
			var output = new StringWriter();
			var console = Console.Out;
			Console.SetOut(output);
			int exitCode = TestRunner.Run(new semclick(), "http://localhost:56937/LookUpTableTestPage.aspx");
			// Output is restored before the asserts, so later writes go back to the real console.
			Console.SetOut(console);
			Assert.Equal(0, exitCode);
			// Because . matches no newline, exactly one printed line is allowed between the typed
			// and pressed lines.
			Assert.Matches("typed: FFF\n.*\npressed: Enter\n", output.ToString());
		}
	}
}
