/*
 * Collapses every node of a TreeView when its trigger fires, walking the category hierarchy from
 * the page view model rather than the visual tree. OnAttached caches the tree, and Invoke runs
 * CollapseTree, which collapses each root container and hands it to CollapseChildNode to recurse
 * through nested Categories.
 */
namespace Behaviors
{
    #region using directives

    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interactivity;

    using ViewModelTreeControl;

    #endregion

    [Description("Collapse Tree Nodes")]
    public class TreeCollapseBehavior : TargetedTriggerAction<TreeView>,
                                        INotifyPropertyChanged
    {
        private TreeView objTreeView;

        protected override void OnAttached()
        {
            base.OnAttached();

            // Cached here so the collapse methods can reach the tree and its DataContext on each
            // invocation.
            this.objTreeView = (TreeView)this.AssociatedObject;
        }

        protected override void Invoke(object parameter)
        {
            this.CollapseTree();
        }

        void objTreeView_Loaded(object sender, RoutedEventArgs e)
        {
        }

        void CollapseTree()
        {
            // Forcing layout makes item containers exist before ContainerFromItem is queried; an
            // item with no generated container returns null and is skipped.
            this.objTreeView.UpdateLayout();

            // A DataContext of any other type makes this cast throw InvalidCastException.
            MainPageViewModel objMainPageViewModel = (MainPageViewModel)this.objTreeView.DataContext;
            var objCat = objMainPageViewModel.colCategory;

            // A null category collection leaves the tree unchanged.
            if (objCat != null)
            {

                foreach (Category objCategory in objCat)
                {
                    var objTreeViewItem = this.objTreeView.ItemContainerGenerator.ContainerFromItem(objCategory) as TreeViewItem;
                    if (objTreeViewItem != null)
                    {
                        objTreeViewItem.IsExpanded = false;
                        this.objTreeView.UpdateLayout();
                        this.CollapseChildNode(objTreeViewItem, objCategory);
                    }
                }
            }
        }

        private void CollapseChildNode(TreeViewItem objTreeViewItem, Category Cat)
        {
            // Recursion ends at categories whose Categories collection is empty, so its depth
            // equals the nesting depth.
            foreach (Category objCategory in Cat.Categories)
            {
                var objChildTreeViewItem = objTreeViewItem.ItemContainerGenerator.ContainerFromItem(objCategory) as TreeViewItem;

                if (objChildTreeViewItem != null)
                {
                    objChildTreeViewItem.IsExpanded = false;
                    this.objTreeView.UpdateLayout();
                    this.CollapseChildNode(objChildTreeViewItem, objCategory);
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        void NotifyPropertyChanged(string info)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
