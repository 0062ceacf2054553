using System.IO;
using System.Diagnostics;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.PlugIns;
using RhinoMac.Runtime;

namespace FJ_LantaDorToolbar
{
	///<summary>
	/// <para>Every RhinoCommon .rhp assembly must have one and only one PlugIn-derived
	/// class. DO NOT create instances of this class yourself. It is the
	/// responsibility of Rhino to create an instance of this class.</para>
	/// <para>To complete plug-in information, please also see all PlugInDescription
	/// attributes in AssemblyInfo.cs (you might need to click "Project" ->
	/// "Show All Files" to see it in the "Solution Explorer" window).</para>
	///</summary>
	public class FJ_LantaDorToolbarPlugin : Rhino.PlugIns.PlugIn
	{
		/// <summary>
		/// Rhino constructs this class itself; storing it here gives Instance its only value, so
		/// Instance stays null until Rhino loads the plug-in.
		/// </summary>
		public FJ_LantaDorToolbarPlugin()
		  : base() {
			Instance = this;
		}

		///<summary>Gets the only instance of the FJ_LantaDorToolbarPlugin plug-in.</summary>
		public static FJ_LantaDorToolbarPlugin Instance { get; private set; }

		// You can override methods here to change the plug-in behavior on
		// loading and shut down, add options pages to the Rhino _Option command
		// and maintain plug-in wide options in a document.

		/// <summary>
		/// Gets the plugin's loadtime.
		/// The load time determines when plugins are automatically loaded if the .rhp assembly is in one of the folders registered with Rhino's PlugInManager.
		/// This information is stored in the registry along with the plugin id, name, and other stuff.
		/// </summary>
		public override PlugInLoadTime LoadTime => PlugInLoadTime.AtStartup;

		protected override LoadReturnCode OnLoad(ref string errorMessage)
		{
			// Our plugin's Resource dir contains a ToolPaletteCollection.plist
			var assemblyDir = Path.GetDirectoryName(this.Assembly.Location);
			// The palette is looked up beside the loaded assembly, so the Resources folder must
			// ship next to the .rhp file.
			var resourceDir = Path.Combine(assemblyDir, "Resources");
			var palettePath = Path.Combine(resourceDir, "ToolPaletteCollection.plist");

			// A failed palette load only writes a debug warning; the plug-in still loads, just
			// without the toolbar.
			var success = MacPlatformService.LoadToolPaletteCollection(palettePath);
			if (!success)
				Debug.WriteLine("WARNING: Failed to load tool palette.");

			// Returning the base result leaves errorMessage untouched, so palette failures never
			// block loading.
			return base.OnLoad(ref errorMessage);
		}
	}
}
