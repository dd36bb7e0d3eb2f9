/*
 * Wraps a project Group as a tree node view model and exposes its position number, item number,
 * weight and count as strings for binding. Edits to item number and count are written straight to
 * the model. Whether count can be edited and what status text shows are worked out from the
 * group's contents and references.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

using SolriNia.Models.AthProject;
using SolriNia.Models.AthProject.Interfaces;
using SolriNia.Tools;

using DalreLor;

namespace SolriNia.VMs.ProjectTree
{
    public class GroupVM : NodeVM
    {
        /// <summary>
        /// Uses an as-cast on the base model, so this yields null when the base model is not a
        /// Group.
        /// </summary>
        public Models.AthProject.Group Model
        {
            get
            {
                return base.Model as Models.AthProject.Group;
            }
        }

        public string PosNumber
        {
            get
            {
                return Model.PosNumber;
            }
        }

        public string ItemNumber
        {
            get
            {
                return Model.ItemNumber;
            }

            set
            {
                Model.ItemNumber = value;
            }
        }

        public string Weight
        {
            get
            {
                return Model.Weight.ToString();
            }

            // Assigned values are discarded, so the shown weight always comes from the model.
            set
            {
                // Not Editable
            }
        }

        public string Count
        {
            get
            {
                return Model.Count.ToString();
            }

            set
            {
                uint newNumber = 0;

                // Input such as "-1", "abc" or "4294967296" fails to parse and leaves the count
                // unchanged.
                if(UInt32.TryParse(value, out newNumber))
                {
                    if(Model.Count != newNumber)
                    {
                        Model.Count = newNumber;
                    }
                }
            }
        }

        public bool IsCountEditable
        {
            get
            {
                // Count stays editable only while ContainsAny finds no Elevation in the group.
                return !Model.ContainsAny<Elevation>(true);
            }
        }

        public override string StatusText
        {
            get
            {
                // A reference to a positionable item shows that item's position number. A group
                // that others reference shows the base text plus the reference count, for example
                // ", 3" and the localized label.
                if (Model.IsReference && Model.ReferencedItem is IPositionable)
                    return string.Format("{0}: {1}", Main.msgGet("PB_080", "Referenzierte Position"), (Model.ReferencedItem as IPositionable).PosNumber);
                else if(Model.References.Count > 0)
                    return string.Format("{0}, {1} {2}", base.StatusText, Model.References.Count, Main.msgGet("PB_043", "Referenzen"));

                return base.StatusText;
            }
        }

        public GroupVM(Models.AthProject.Group group, NodeVM Parent) : base(group, Parent)
        {
            CurrentIcon = TreeItemIcon.Group;
        }
    }
}
