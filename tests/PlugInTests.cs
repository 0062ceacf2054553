/*
 * Loads the built plug-in files from the test output folder through the stub host and checks what
 * they publish and print: the static Instance property, console output caught by swapping
 * Console.Out, and a trace warning when the palette file has been moved aside.
 */
using System;
using System.Diagnostics;
using System.IO;
using Rhino.Commands;
using Rhino.PlugIns;
using Rhino.Runtime;
using Xunit;

public class PlugInTests
{
	static readonly string dir = AppDomain.CurrentDomain.BaseDirectory;

	static string Output(Action action)
	{
		var output = new StringWriter();
		// Sends every console write, including the stub's RhinoApp.WriteLine, into this writer.
		Console.SetOut(output);
		action();
		return output.ToString();
	}

	static PlugIn Load(string name) => Host.LoadPlugIn(Path.Combine(dir, name));

	/// <summary>
	/// Reads a public static property named Instance by reflection, so GetValue takes null.
	/// </summary>
	static object Instance(PlugIn plugIn) => plugIn.GetType().GetProperty("Instance").GetValue(null);

	[Fact]
	public void GemMakerPublishesTheLoadedInstance()
	{
		var plugIn = Load("FJ_GemMaker.rhp");
		Assert.Same(plugIn, Instance(plugIn));
	}

	[Fact]
	public void ToolbarLoadsAndShowsItsPaletteButton()
	{
		PlugIn plugIn = null;
		var output = Output(() => plugIn = Load("FJ_LantaDorToolbar.rhp"));
		Assert.Same(plugIn, Instance(plugIn));
		Assert.Contains("Tool palette button: FJ_LantaDorToolbar", output);
	}

	[Fact]
	public void ToolbarWarnsAndStillLoadsWithoutItsPalette()
	{
		var palette = Path.Combine(dir, "Resources", "ToolPaletteCollection.plist");
		var trace = new StringWriter();
		var listener = new TextWriterTraceListener(trace);
		Trace.Listeners.Add(listener);
		// With the plist gone the palette load fails, and finally moves it back so the other tests
		// still find it.
		File.Move(palette, palette + ".away");
		try
		{
			var plugIn = Load("FJ_LantaDorToolbar.rhp");
			Assert.Same(plugIn, Instance(plugIn));
		}
		finally
		{
			File.Move(palette + ".away", palette);
			Trace.Listeners.Remove(listener);
		}
		Assert.Contains("WARNING: Failed to load tool palette.", trace.ToString());
	}

	[Fact]
	public void CommandWritesItsMessageAndSucceeds()
	{
		Load("FJ_LantaDorToolbar.rhp");
		var result = Result.UnknownCommand;
		var output = Output(() => result = Host.RunCommand("FJ_LantaDorToolbar"));
		Assert.Equal(Result.Success, result);
		Assert.Contains("The FJ_LantaDorToolbar command does nothing but being a friend to the toolbar :).", output);
	}
}
