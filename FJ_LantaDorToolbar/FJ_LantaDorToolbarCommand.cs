/*
 * Defines a Rhino command that, when run, only prints one line naming itself and returns success,
 * leaving the document untouched.
 */
using System.Windows.Forms;
using Rhino;
using Rhino.Commands;
using Rhino.Display;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.DocObjects.Tables;

namespace FJ_LantaDorToolbar
{
    public class FJ_LantaDorToolbarCommand : Rhino.Commands.Command
    {
        /// <summary>
        /// The message in RunCommand reads this same name, so changing it here also changes the
        /// printed text.
        /// </summary>
        public override string EnglishName
        {
            get { return "FJ_LantaDorToolbar"; }
        }

		protected override Result RunCommand(Rhino.RhinoDoc doc, Rhino.Commands.RunMode mode)
		{
            RhinoApp.WriteLine("The {0} command does nothing but being a friend to the toolbar :).", EnglishName);

			return Result.Success;
		}
    }
}
