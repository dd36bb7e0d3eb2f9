using System;
using DalreLor;

namespace SolriNia.Models.AthProject
{
    /// <summary>
    ///  Basisklasse für Elemente, die eine Länge und Fläche haben
    /// </summary>
    public abstract class Linear : Item
    {
        /// <summary>
        /// Property names passed to NotifyPropertyChanged; a binding by name must use these
        /// strings.
        /// </summary>
        public const string NameOfArea = "Area";
        public const string NameOfLength = "Length";

        static protected readonly DataKey _KeyAREA = new DataKey("AREA");
        static protected readonly DataKey _KeyLEN = new DataKey("LEN");
        /// <summary>
        /// -1 marks a value not yet read, and Validate treats it as having no length.
        /// </summary>
        private double _Length = -1.0;
        private double _Area = -1.0;

        public Linear(Ename build, bool solidBinding)
        : base(build, solidBinding)
        { }

        protected virtual DataKey KeyArea
        {
            get { return (_KeyAREA); }
        }

        protected virtual DataKey KeyLength
        {
            get { return (_KeyLEN); }
        }

        public double Length
        {
            get { return (_Length); }
            set
            {
                if (_Length != value)
                {
                    // Outside an update, the change first goes to the project through Operations;
                    // if that is refused, the old length stays.
                    if (!_InUpdate)
                    {
                        var oper = TreeItem.Operations();
                        if (oper == null)
                        {
                            throw new Exception("Operations are not initialized");
                        }
                        if (!oper.EditLen(Id, value))
                        {
                            return;
                        }
                    }
                    _Length = value;
                    if (!_InUpdate)
                    {
                        // Refreshes the node from project data after a user edit; this step is
                        // skipped while an update is already running.
                        Update(false);
                    }
                    NotifyPropertyChanged(NameOfLength);
                    // Runs after every change, so a length of 0 or less marks the item invalid at
                    // once.
                    Validate();
                }
            }
        }

        /// <summary>
        /// Unlike Length, setting Area never writes back to the project.
        /// </summary>
        public double Area
        {
            get { return (_Area); }
            set
            {
                if (_Area != value)
                {
                    _Area = value;
                    NotifyPropertyChanged(NameOfArea);
                }
            }
        }

        /// <summary>
        /// first validates standard criteria with a call to the Nodebases
        /// version of this method, then this particular derived type is
        /// checked by its Length attribute: The item must have a length.
        /// </summary>
        /// <returns></returns>
        override public bool Validate()
        {
            //no length, no area
            if (_Length <= 0.0)
            {
                // Fails before the base checks, so an item without a length is invalid whatever
                // else holds.
                IsValid = false;
                return (false);
            }
            return (base.Validate());
        }

        /// <summary>
        /// liest Daten aus Projekt für dieses Element aus und aktualisiert sich entsprechend
        /// </summary>
        /// <param name="xrOrig">Projektdaten xrecord</param>
        /// <param name="genOrig">Projektdaten genealogy</param>
        /// <param name="xrRef">Datenvorlage xrecord</param>
        /// <param name="genRef">Datenvorlage genealogy</param>
        /// <returns></returns>
        override public bool UpdateFrom(DataItem xrOrig, DataItem genOrig, DataItem xrRef, DataItem genRef)
        {
            if (!base.UpdateFrom(xrOrig, genOrig, xrRef, genRef))
                return (false);
            // Daten aus Projekt
            if (genOrig != null)
            {
                // Reset to -1 before each read, so a missing key gives -1 and not a value left
                // from the read before.
                double d = -1.0;
                genOrig.get(KeyLength, ref d);
                Length = d; // unterschiedliche Messungen möglich
                d = -1.0;
                genOrig.get(KeyArea, ref d);
                Area = d; //unterschiedliche Berechnungen möglich
            }
            return (true);
        }
    }
}
