/*
 * Declares a callback signature that reports a palette set type and its new visibility value.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

namespace CYSATOR.GUI
{
    public delegate void PaletteSetStateChanged(PaletteSet.Type type, bool NewVisibilityValue);
}
