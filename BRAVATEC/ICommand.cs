/*
 * Command contracts: a base with Run and Active, extended for object editing and for palettes.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using DalreLor;

namespace BRAVATEC
{
    public interface ICommand
    {
        int Run();

        bool Active();
    }

    public interface IObjCommand : ICommand
    {
        int Edit(Ename ename);
        bool initFavObj(int Index);
    }

    /// <summary>
    /// Palette commands get the active AutoCAD document passed in on each refresh or update call.
    /// </summary>
    public interface IPaletteCommand : ICommand
    {
        void RefreshData(Autodesk.AutoCAD.ApplicationServices.Document activeDoc);
        void Update(Autodesk.AutoCAD.ApplicationServices.Document activeDoc);
    }
}
