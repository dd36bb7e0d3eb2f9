/*
 * Declares the contract of each build-tree item: a label, a parent link with access to the main
 * project, initialisation from item data, an item number and count, attachment to visual objects,
 * a database key and a BeforeDeleted event, plus property-change notification.
 */
using SolriNia.BuildData;
using SolriNia.BuildStructure.Types;
using System;
using System.Collections.ObjectModel;

namespace SolriNia.BuildStructure.Interfaces
{
    public interface IBuildItem : IBuildObject, System.ComponentModel.INotifyPropertyChanged
    {
        #region methods
        string Label();

        [System.ComponentModel.ReadOnly(true)]
        IBuildNode Parent();
        void SetParent(IBuildNode newParent);
        IProject MainProject();
        void RemoveFromParent();
        void InitFrom(CItemData ItemData);

        /// <summary>
        /// ReadOnly(true) only marks the property as read-only for component-model editors such as
        /// property grids; the interface still declares a setter.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        ItemNumber ItemNumber { get; set; }

        uint Count();
        void SetCount(uint Value);

        bool HasAttachedVisualObjects();
        void DetachVisualObjects();
        bool IsAttachedTo(IVisualObject obj);
        void AttachVisualObject(IVisualObject obj);
        void DetachVisualObject(IVisualObject obj);
        ReadOnlyCollection<IVisualObject> VisualObjects();
        string GetItemDBKey();
        #endregion

        #region events
        event EventHandler<EventArgs> BeforeDeleted;
        #endregion
    }
}
