/*
 * Holds the sample category tree and three commands acting on it: reload the tree, mark two named
 * entries selected, and clear the selection. The commands change IsSelected on the Category nodes
 * and set ExpandSelectedTreeNodes, whose change notification the view can use to run the expand
 * action. The collection stays the same instance throughout, so bindings to colCategory remain
 * attached.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace ViewModelTreeControl
{
    /// <summary>
    /// this class is used to demonstrate how multiple tree node like
    /// structure can be invloked in silverlight - c#
    /// </summary>
    public class MainPageViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// False until SetCategory runs; ClearCategories sets it back.
        /// </summary>
        private bool _ExpandSelectedTreeNodes = false;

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

        /// <summary>
        /// Field initializers run before the constructor body, so the collection exists when the
        /// constructor calls GetCategories.
        /// </summary>
        private ObservableCollection<Category> _colCategory = new ObservableCollection<Category>();

        public MainPageViewModel()
        {
            // All three commands report that they can always run, so each raises CanExecuteChanged
            // at most once, on the first query.
            GetCategoriesCommand = new DelegateCommand(GetCategories, CanGetCategories);
            ClearCategoriesCommand = new DelegateCommand(ClearCategories, CanClearCategories);
            SetCategoryCommand = new DelegateCommand(SetCategory, CanSetCategory);
            // Fills the tree at construction, so the view shows data without any command being
            // invoked.
            GetCategories(null);
        }


        /// <summary>
        /// command to fetch left scroll category list
        /// </summary>
        public ICommand GetCategoriesCommand { get; set; }

        /// <summary>
        /// fetch category list
        /// </summary>
        /// <param name="param"></param>
        public void GetCategories(object param)
        {
            // Clears the existing collection rather than replacing it, and builds fresh nodes, so
            // any earlier selection is discarded on reload.
            colCategory.Clear();
            Category cat11 = new Category { IsSelected = false, CategoryName = "Category Sub1-1", Categories = new ObservableCollection<Category>() };
            Category cat12 = new Category { IsSelected = false, CategoryName = "Category Sub2-1", Categories = new ObservableCollection<Category>() };

            Category cat21 = new Category { IsSelected = false, CategoryName = "Category One Sub1", Categories = new ObservableCollection<Category>() };
            Category cat22 = new Category { IsSelected = false, CategoryName = "Category One Sub2", Categories = new ObservableCollection<Category>() };

            cat21.Categories.Add(cat11);
            cat22.Categories.Add(cat12);

            // The resulting shape: Category One holds One Sub1 (with Sub1-1) and One Sub2 (with
            // Sub2-1); Category Two holds the leaves Two Sub1 and Two Sub2.
            Category cat1 = new Category { IsSelected = false, CategoryName = "Category One", Categories = new ObservableCollection<Category>() };
            cat1.Categories.Add(cat21);
            cat1.Categories.Add(cat22);

            Category cat31 = new Category { IsSelected = false, CategoryName = "Category Two Sub1", Categories = new ObservableCollection<Category>() };
            Category cat32 = new Category { IsSelected = false, CategoryName = "Category Two Sub2", Categories = new ObservableCollection<Category>() };

            Category cat2 = new Category { IsSelected = false, CategoryName = "Category Two", Categories = new ObservableCollection<Category>() };
            cat2.Categories.Add(cat31);
            cat2.Categories.Add(cat32);

            colCategory.Add(cat1);
            colCategory.Add(cat2);
        }

        private bool CanGetCategories(object param)
        {
            return true;
        }


        /// <summary>
        /// command to clear category
        /// </summary>
        public ICommand ClearCategoriesCommand { get; set; }

        /// <summary>
        /// clear categories in scroll list
        /// </summary>
        /// <param name="param"></param>
        public void ClearCategories(object param)
        {
            foreach (Category Cat in colCategory)
            {
                // Deselects each root node itself.
                Cat.IsSelected = false;
                Cat.AllChildren().Where(objCategory => objCategory.IsSelected = false).ToList();
            }
            ExpandSelectedTreeNodes = false;
            // Raised explicitly because the setter raises nothing when the value is already false.
            NotifyPropertyChanged("ExpandSelectedTreeNodes");
        }

        private bool CanClearCategories(object param)
        {
            return true;
        }


        /// <summary>
        /// command to set category
        /// </summary>
        public ICommand SetCategoryCommand { get; set; }

        public void SetCategory(object param)
        {
            foreach (Category Cat in colCategory)
            {
                // Matches by name among descendants only, since AllChildren skips the roots; after
                // a fresh load it marks Sub2-1 under Category One and Two Sub2 under Category Two.
                IEnumerable<Category> selItemQ = Cat.AllChildren().Where(objCategory => objCategory.CategoryName == "Category Sub2-1" || objCategory.CategoryName == "Category Two Sub2");
                foreach (Category objCat in selItemQ)
                {
                    objCat.IsSelected = true;
                }
                // The setter notifies only when the value changes, but the explicit call below
                // raises the notification for every root even when the value was already true, so
                // listeners hear of each selection.
                ExpandSelectedTreeNodes = true;
                NotifyPropertyChanged("ExpandSelectedTreeNodes");
            }
        }

        private bool CanSetCategory(object param)
        {
            return true;
        }


        public bool ExpandSelectedTreeNodes
        {
            get
            { return _ExpandSelectedTreeNodes; }
            // Private, so only the commands in this class change it.
            private set
            {
                if (ExpandSelectedTreeNodes == value) return;
                _ExpandSelectedTreeNodes = value;
                this.NotifyPropertyChanged("ExpandSelectedTreeNodes");
            }
        }


        /// <summary>
        /// collection of category
        /// </summary>
        public ObservableCollection<Category> colCategory
        {
            get { return _colCategory; }
            set
            {
                // Replacing the collection with a different instance sends a notification, so the
                // bound tree switches to it.
                if (colCategory == value) return;
                _colCategory = value;
                this.NotifyPropertyChanged("colCategory");
            }
        }
    }
}
