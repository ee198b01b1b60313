/*
 * A tree node for the category demo, holding a name, a selection flag and a collection of child
 * nodes. Each property raises PropertyChanged only when it gets a different value, so a bound tree
 * view can follow edits. Nesting is expressed only through the Categories collection.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

public class Category : INotifyPropertyChanged
{
    private string _CategoryName;
    private bool _IsSelected;

    /// <summary>
    /// Gets or sets the category name property.
    /// </summary>
    public string CategoryName
    {
        get
        { return _CategoryName; }
        set
        {
            // Returns early on an equal value, so setting the same name twice raises no
            // notification.
            if (CategoryName == value) return;
            _CategoryName = value;
            this.NotifyPropertyChanged("CategoryName");
        }
    }

    /// <summary>
    /// Gets or sets whether the category is selected.
    /// </summary>
    public bool IsSelected
    {
        get
        { return _IsSelected; }
        set
        {
            if (IsSelected == value) return;
            _IsSelected = value;
            this.NotifyPropertyChanged("IsSelected");
        }
    }

    /// <summary>
    /// Starts non-null, so a new node can take children at once without assigning a collection.
    /// </summary>
    private ObservableCollection<Category> _Categories = new ObservableCollection<Category>();

    public ObservableCollection<Category> Categories
    {
        get { return _Categories; }
        set
        {
            if (Categories == value) return;
            _Categories = value;
            this.NotifyPropertyChanged("Categories");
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
            // Passes the literal property name, which must match the property for bindings to
            // refresh.
            PropertyChanged(this, new PropertyChangedEventArgs(info));
        }
    }
}
