/*
 * Signature for notifications that a palette of a given type was shown or hidden.
 */
using System;

namespace CYSATOR.GUI
{
    public delegate void PaletteSetStateChanged(PaletteSet.Type type, bool NewVisibilityValue);
}
