// Stand-in for Rhino, RhinoCommon and RhinoMac, which no registry serves: the members that the plug-ins
// call, and the host's part: it loads .rhp plug-ins and runs their commands by name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Rhino.Commands;
using Rhino.PlugIns;

namespace Rhino
{
	public class RhinoDoc { }

	public static class RhinoApp
	{
		/// <summary>
		/// Writes to the console here, where Rhino prints to its command-line window.
		/// </summary>
		public static void WriteLine(string format, object arg0) => Console.WriteLine(format, arg0);
	}
}

namespace Rhino.PlugIns
{
	public enum PlugInLoadTime { WhenNeeded, AtStartup }

	/// <summary>
	/// Only Success exists in this stub, while Rhino also has error codes that make a plug-in load
	/// fail.
	/// </summary>
	public enum LoadReturnCode { Success }

	public abstract class PlugIn
	{
		public Assembly Assembly { get; internal set; }

		public virtual PlugInLoadTime LoadTime => PlugInLoadTime.WhenNeeded;

		protected virtual LoadReturnCode OnLoad(ref string errorMessage) => LoadReturnCode.Success;

		internal LoadReturnCode Load(ref string errorMessage) => OnLoad(ref errorMessage);
	}
}

namespace Rhino.Commands
{
	public enum Result { Success, UnknownCommand }

	public enum RunMode { Interactive }

	public abstract class Command
	{
		public abstract string EnglishName { get; }

		protected abstract Result RunCommand(RhinoDoc doc, RunMode mode);

		internal Result Run(RhinoDoc doc) => RunCommand(doc, RunMode.Interactive);
	}
}

namespace Rhino.Runtime
{
	public static class Host
	{
		static readonly Dictionary<string, Command> commands = new Dictionary<string, Command>();
		static readonly RhinoDoc doc = new RhinoDoc();

		public static PlugIn LoadPlugIn(string path)
		{
			var assembly = Assembly.LoadFrom(path);
			var types = assembly.GetTypes().Where(type => !type.IsAbstract).ToList();
			var plugIn = (PlugIn)Activator.CreateInstance(types.Single(typeof(PlugIn).IsAssignableFrom));
			plugIn.Assembly = assembly;
			string errorMessage = null;
			plugIn.Load(ref errorMessage);
			foreach (var type in types.Where(typeof(Command).IsAssignableFrom))
			{
				var command = (Command)Activator.CreateInstance(type);
				commands[command.EnglishName] = command;
			}
			return plugIn;
		}

		public static Result RunCommand(string name)
		{
			if (commands.TryGetValue(name, out var command))
				return command.Run(doc);
			Console.WriteLine("Unknown command: " + name);
			return Result.UnknownCommand;
		}

		public static void Main(string[] args)
		{
			foreach (var path in args)
				LoadPlugIn(path);
			string line;
			while ((line = Console.ReadLine()) != null)
				RunCommand(line.Trim());
		}
	}
}

namespace RhinoMac.Runtime
{
	public static class MacPlatformService
	{
		public static bool LoadToolPaletteCollection(string path)
		{
			try
			{
				// Prints each Macro entry of the plist instead of building palettes as Rhino does,
				// and returns false only on IO or XML errors.
				foreach (var key in XDocument.Load(path).Descendants("key").Where(key => key.Value == "Macro"))
					Rhino.RhinoApp.WriteLine("Tool palette button: {0}", ((XElement)key.NextNode).Value);
				return true;
			}
			catch (Exception e) when (e is IOException || e is XmlException)
			{
				return false;
			}
		}
	}
}

namespace Rhino.Collections { internal class Placeholder { } }
namespace Rhino.Display { internal class Placeholder { } }
namespace Rhino.DocObjects { internal class Placeholder { } }
namespace Rhino.DocObjects.Tables { internal class Placeholder { } }
namespace Rhino.FileIO { internal class Placeholder { } }
namespace Rhino.Geometry { internal class Placeholder { } }
namespace Rhino.Input { internal class Placeholder { } }
namespace Rhino.Input.Custom { internal class Placeholder { } }
