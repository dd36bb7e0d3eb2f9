/*
 * Implements a project node that keeps two typed child lists: sub-projects in Items1 and groups in
 * Items2. Add and Remove inspect the runtime type and route each item to the matching typed list,
 * or to the base untyped storage. HasItem, IsAttachedTo and FindItem search depth-first: the
 * project's own items through the base class, then each group, then each sub-project recursively,
 * stopping at the first hit. UpdateItemNumbers spreads a number change over the whole subtree.
 */
using SolriNia.BuildData;
using SolriNia.BuildStructure.Interfaces;
using System.Collections.ObjectModel;

namespace SolriNia.BuildStructure.Impl
{
    internal class CProject : CBuildNodeImpl2<IProject, IGroup>, IProject
    {
        public CProject() : base("Project") { }
        #region methods IProject
        public ReadOnlyCollection<IProject> SubProjects()
        {
            return this.Items1();
        }

        public ReadOnlyCollection<IGroup> Groups()
        {
            return this.Items2();
        }

        /// <summary>
        /// Sets the parent before storing, so Parent() on the child returns this project.
        /// </summary>
        private IProject Add(IProject SubProject)
        {
            SubProject.SetParent(this);
            return base.Add(SubProject);
        }

        private IGroup Add(IGroup Group)
        {
            Group.SetParent(this);
            return base.Add(Group);
        }
        #endregion

        #region methods CBuildNodeImpl
        /// <summary>
        /// The IProject test runs first, so an item implementing both interfaces lands only among
        /// sub-projects; an item of neither type still gets this project as parent and goes to the
        /// base untyped Add.
        /// </summary>
        public override IBuildItem Add(IBuildItem Item)
        {
            IProject AsSubProject = Item as IProject;
            IGroup AsGroup = Item as IGroup;

            if (AsSubProject != null)
                return this.Add(AsSubProject);
            else if (AsGroup != null)
                return this.Add(AsGroup);

            Item.SetParent(this);
            return base.Add(Item);
        }

        public override void Remove(IBuildItem Item)
        {
            IProject AsSubProject = Item as IProject;
            IGroup AsGroup = Item as IGroup;

            if (AsSubProject != null)
                base.Remove(AsSubProject);
            else if (AsGroup != null)
                this.Remove(AsGroup);
            else
                base.Remove(Item);
        }

        /// <summary>
        /// Returns true on the first match in own items, groups, then sub-projects; an empty tree
        /// returns false.
        /// </summary>
        public override bool HasItem(IBuildItem item)
        {
            if (base.HasItem(item))
                return true;

            foreach (IGroup g in this.Groups())
            {
                if (g.HasItem(item))
                    return true;
            }

            foreach (IProject p in this.SubProjects())
            {
                if (p.HasItem(item))
                    return true;
            }

            return false;
        }

        public override void InitFrom(CItemData aItemData)
        {
            base.InitFrom(aItemData);
        }

        /// <summary>
        /// Searches in the same order as HasItem: own attachments, then each group, then each
        /// sub-project.
        /// </summary>
        public bool IsAttachedTo(IVisualObject aVisualObject)
        {
            if (base.IsAttachedTo(aVisualObject))
                return true;

            foreach (IGroup g in this.Groups())
            {
                if (g.IsAttachedTo(aVisualObject))
                    return true;
            }

            foreach (IProject p in this.SubProjects())
            {
                if (p.IsAttachedTo(aVisualObject))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// A non-null base result is returned at once; otherwise the first match among groups and
        /// then sub-projects is returned, or null when nothing matches.
        /// </summary>
        public override IBuildItem FindItem(IVisualObject aVisualObject)
        {
            IBuildItem FindItem = base.FindItem(aVisualObject);

            if (FindItem == null)
            {
                // find the item in the children
                foreach (IGroup group in this.Groups())
                {
                    FindItem = group.FindItem(aVisualObject);
                    if (FindItem != null)
                        return FindItem;
                }

                foreach (IProject project in this.SubProjects())
                {
                    FindItem = project.FindItem(aVisualObject);
                    if (FindItem != null)
                        return FindItem;
                }
            }

            return FindItem;
        }

        /// <summary>
        /// Updates run base first, then sub-projects, then groups, which is the reverse of the
        /// child order used by the searches above.
        /// </summary>
        public override void UpdateItemNumbers(IBuildItem aTriggerItem, SolriNia.BuildStructure.Types.ItemNumber aValue)
        {
            base.UpdateItemNumbers(aTriggerItem, aValue);

            foreach (IProject project in this.SubProjects())
            {
                project.UpdateItemNumbers(aTriggerItem, aValue);
            }

            foreach (IGroup group in this.Groups())
            {
                group.UpdateItemNumbers(aTriggerItem, aValue);
            }
        }
        #endregion
    }
}
