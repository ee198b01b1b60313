/*
 * A trigger action that, when fired, expands the TreeView branches leading to any selected
 * Category. It reads the root categories from the tree's MainPageViewModel data context and
 * expands each root whose descendants contain a selected node. It then recurses down the same way,
 * forcing layout after every expansion so the next level's item containers exist.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using System.Collections.ObjectModel;

using ViewModelTreeControl;

namespace Behaviors
{
    [Description("Expands Tree Node")]
    public class TreeExpandBehavior : TargetedTriggerAction<TreeView>,
                                      INotifyPropertyChanged
    {
        private TreeView objTreeView;

        protected override void OnAttached()
        {
            base.OnAttached();
            // Keeps the attached tree so SelectNode can read its DataContext and force layout.
            objTreeView = (TreeView)this.AssociatedObject;
            objTreeView.Loaded += objTreeView_Loaded;
        }

        /// <summary>
        /// called on trigger action occurs
        /// </summary>
        /// <param name="parameter"></param>
        protected override void Invoke(object parameter)
        {
            SelectNode();
        }


        /// <summary>
        /// called on loaded event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objTreeView_Loaded(object sender, RoutedEventArgs e)
        {
            SelectNode();
        }

        /// <summary>
        /// expands selected tree node
        /// </summary>
        private void SelectNode()
        {
            //this line of code is needed so that latest treeview node
            //can be captured
            objTreeView.UpdateLayout();

            // Requires the tree's DataContext to be a MainPageViewModel; any other type makes the
            // cast throw.
            MainPageViewModel _ViewModel = (MainPageViewModel)objTreeView.DataContext;
            ObservableCollection<Category> colCategory = _ViewModel.colCategory;
            if (colCategory != null)
            {
                Category objCat;
                foreach (Category Cat in colCategory)
                {
                    //checking if there is any selected node in tree
                    objCat = Cat.AllChildren().Where(objCategory => objCategory.IsSelected).FirstOrDefault();
                    if (objCat != null)
                    {
                        TreeViewItem objTreeViewItem = objTreeView.ItemContainerGenerator.ContainerFromItem(Cat) as TreeViewItem;
                        if (objTreeViewItem != null)
                        {
                            objTreeViewItem.IsExpanded = true;
                            // Expanding generates the child containers only after a layout pass;
                            // without it, ContainerFromItem finds nothing for the children in
                            // ExpandChildNode.
                            objTreeView.UpdateLayout();
                            ExpandChildNode(objTreeViewItem, Cat);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Expands, below an already expanded item, each child whose descendants include a selected
        /// node, and recurses into it. Example after SetCategory: under Category One, One Sub1 is
        /// skipped because Sub1-1 is unselected, One Sub2 is expanded because Sub2-1 is selected,
        /// and recursion stops at the leaf Sub2-1.
        /// </summary>
        private void ExpandChildNode(TreeViewItem objTreeViewItem, Category Cat)
        {
            Category objCat;
            foreach (Category item in Cat.Categories)
            {
                objCat = item.AllChildren().Where(objTempCategory => objTempCategory.IsSelected).FirstOrDefault();
                if (objCat != null)
                {
                    TreeViewItem _objTreeViewItem = objTreeViewItem.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                    if (_objTreeViewItem != null)
                    {
                        _objTreeViewItem.IsExpanded = true;
                        objTreeView.UpdateLayout();
                        ExpandChildNode(_objTreeViewItem, item);
                    }
                }
            }
        }

        /// <summary>
        /// Multicast event for property change notifications.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies listeners that a property value has changed.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
