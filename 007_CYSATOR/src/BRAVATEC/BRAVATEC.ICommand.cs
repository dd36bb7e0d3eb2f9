/*
 * Command contracts. Every command can run and report whether it is active. Object commands also
 * edit an existing entity or create one from a type index. Palette commands refresh or rebind
 * their data for a document.
 */
using System;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;

namespace BRAVATEC
{
    public interface ICommand
    {
        int Run();
        bool Active();
    }

    public interface IObjCommand : ICommand
    {
        int Edit(DalreLor.Ename ename);
        bool initFavObj(int Index);
    }


    public interface IPaletteCommand : ICommand
    {
        void RefreshData(Autodesk.AutoCAD.ApplicationServices.Document activeDoc);
        void Update(Autodesk.AutoCAD.ApplicationServices.Document activeDoc);
    }


}
