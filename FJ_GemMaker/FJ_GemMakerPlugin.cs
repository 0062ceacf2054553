/*
 * Rhino plug-in that stores the object Rhino creates in a static property for other code to reach.
 */
using Rhino;
using Rhino.FileIO;
using Rhino.Geometry;
using Rhino.Collections;
using Rhino.Commands;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.Runtime;
using Rhino.PlugIns;

namespace FJ_GemMaker
{
    public partial class FJ_GemMakerPlugin : Rhino.PlugIns.PlugIn
    {
        public FJ_GemMakerPlugin()
        {
            Instance = this;
        }

        /// <summary>
        /// Null until the constructor runs.
        /// </summary>
        public static FJ_GemMakerPlugin Instance { get; private set; }
    }
}
