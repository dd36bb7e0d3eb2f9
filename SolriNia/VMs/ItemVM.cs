/*
 * Wraps one build-model item as a tree node view model. It shows the model's label, item number,
 * count and bar length, keeps selection and expansion state, and offers commands that act on the
 * model or on the project view model reached through the owning tree. The constructor subscribes
 * to the model's PropertyChanged and BeforeDeleted events. A model change is passed on as a
 * PropertyChanged with an empty name, and a model deletion runs Clear, which unsubscribes and
 * detaches this node from its parent and tree. After Clear, _ModelItem is null, so the display
 * properties throw, and the guarded commands are disabled or skip the model call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Media.Imaging;
using System.Windows;
using System.Windows.Input;
using SolriNia.BuildStructure.Interfaces;

namespace SolriNia.VMs
{
  public class ItemVM : INotifyPropertyChanged
  {
    /// <summary>
    /// Each kind maps to an icon file name in Type2ImageFilename.
    /// </summary>
    public enum ItemType
    {
      tProject,
      tSubProject,
      tGroup,
      tBar,
      tFoil,
      tPiece,
      tUnknown,
    };
    protected TreeVM _Tree;
    private NodeVM _parent;

    ICommand _RenameCommand;
    ICommand _RemoveCommand;
    ICommand _GetERPNumberCommand;
    ICommand _DetachDWGObjectsCommand;
    ICommand _NavigateDWGObjectsCommand;

    bool _isSelected;
    bool _IsExpanded;
    internal IBuildItem _ModelItem;
    public event PropertyChangedEventHandler PropertyChanged;

    static private Dictionary<ItemType, BitmapImage> _Images = new Dictionary<ItemType, BitmapImage>();
    /// <summary>
    /// Built once when the type is initialised, so a later change of the current directory does not
    /// affect it.
    /// </summary>
    static private string _Path = Directory.GetCurrentDirectory() + "\\Images\\";

    /// <summary>
    /// Returns a fixed PNG file name for each type; any value without its own case, tUnknown
    /// included, gets the unknown-icon name.
    /// </summary>
    static private string Type2ImageFilename(ItemType Type)
    {
      switch(Type)
      {
        case ItemType.tProject:
        {
          return "pb_001_project.png";
        }
        case ItemType.tSubProject:
        {
          return "pb_002_subproject.png";
        }
        case ItemType.tGroup:
        {
          return "pb_003_group.png";
        }
        case ItemType.tBar:
        {
          return "pb_004_bar.png";
        }
        case ItemType.tFoil:
        {
          return "pb_005_foil.png";
        }
        case ItemType.tPiece:
        {
          return "pb_006_piece.png";
        }
        default:
        {
          return "pb_999_unknown.png";
        }
      }
    }

    /// <summary>
    /// aBuildItem must not be null, because it is dereferenced at once to subscribe to its events.
    /// These subscriptions hold until Clear or the finalizer removes them.
    /// </summary>
    public ItemVM(NodeVM aParent, ItemType aType, IBuildItem aBuildItem, TreeVM aTree)
    {
      _parent = aParent;
      _ModelItem = aBuildItem;
      _Tree = aTree;
      Type = aType;

      _ModelItem.PropertyChanged += OnModelItemChanged;
      _ModelItem.BeforeDeleted += OnBeforeModelItemDeleted;
    }

    /// <summary>
    /// Unsubscribes only if Clear has not already done so, since Clear sets _ModelItem to null.
    /// </summary>
    ~ItemVM()
    {
      if(_ModelItem != null)
      {
        _ModelItem.PropertyChanged -= OnModelItemChanged;
        _ModelItem.BeforeDeleted -= OnBeforeModelItemDeleted;
      }
    }

    void OnModelItemChanged(object sender, EventArgs e)
    {
      // An empty property name tells bindings that every property of this item may have changed.
      NotifyPropertyChanged("");
    }

    void OnBeforeModelItemDeleted(object sender, EventArgs e)
    {
      Clear();
    }

    /// <summary>
    /// Handlers are removed and the node leaves its parent's Children before the references are
    /// nulled. _parent and _ModelItem must be non-null when this runs, so a second call throws.
    /// </summary>
    public virtual void Clear()
    {
      _ModelItem.PropertyChanged -= OnModelItemChanged;
      _ModelItem.BeforeDeleted -= OnBeforeModelItemDeleted;

      _parent.Children.Remove(this);
      _parent = null;
      _ModelItem = null;
      _Tree = null;
    }

    public ItemType Type
    {
      get;
      set;
    }

    public string LabelText
    {
      get
      {
        if (_ModelItem == null)
        {
          throw new Exception("No _ModelItem");
        }
        return _ModelItem.Label();
      }
    }

    public bool HasAttachedDWGObjects
    {
      get
      {
        if (_ModelItem == null)
        {
          throw new Exception("No _ModelItem");
        }
        return _ModelItem.HasAttachedVisualObjects();
      }
    }

    /// <summary>
    /// Builds text such as " [Item number: X] [Stck: 3] [Länge: 1200]". The item number part
    /// appears only when the number is not empty, the count always appears, and the length appears
    /// only for bars, using the round-trip "R" format. Example: a bar with count 2, length 1250.5
    /// and no item number gives " [Stck: 2] [Länge: 1250.5]".
    /// </summary>
    public string Data
    {
      get
      {
        if (_ModelItem == null)
        {
          throw new Exception("No _ModelItem");
        }
        string aData = "";
        if(!_ModelItem.ItemNumber.IsEmpty())
        {
          aData += " [Item number: " + _ModelItem.ItemNumber.Value(false) + "]";
        }
        aData += " [Stck: " + _ModelItem.Count() + "]";
        IBuildBar aBar = _ModelItem as IBuildBar;
        if(aBar != null)
        {
          double L = aBar.Length();
          aData += " [Länge: " + L.ToString("R") + "]";
        }
        IPiece aPiece = _ModelItem as IPiece;
        if(aPiece != null)
        {
          double L = aPiece.Length();
        }
        return aData;
      }
    }

    public BitmapImage Image
    {
      get
      {
        BitmapImage Image = null;
        return Image;
      }
    }
    /// <summary>
    /// Every command is created on first read and reused afterwards, so bindings always see the
    /// same instance.
    /// </summary>
    public ICommand RenameCommand
    {
      get
      {
        return _RenameCommand ?? (_RenameCommand = new RelayCommand((o) =>
        {
          MessageBox.Show("HeaderText is  " + LabelText);
        }));
      }
    }

    /// <summary>
    /// Goes through _Tree to the project view model, so it fails once Clear has nulled _Tree.
    /// </summary>
    public virtual ICommand GetERPNumberCommand
    {
      get
      {
        return _GetERPNumberCommand ?? (_GetERPNumberCommand = new RelayCommand((o) =>
        {
          _Tree._Owner.GetERPItemNumber(this);
        }));
      }
    }

    /// <summary>
    /// CanExecute is false after Clear or when nothing is attached. After detaching, an empty-name
    /// change refreshes HasAttachedDWGObjects and the command's enabled state.
    /// </summary>
    public virtual ICommand DetachDWGObjectsCommand
    {
      get
      {
        return _DetachDWGObjectsCommand ?? (_DetachDWGObjectsCommand = new RelayCommand(o =>
        {
          if(_ModelItem == null)
          {
            throw new Exception("No model item");
          }
          _ModelItem.DetachVisualObjects();
          NotifyPropertyChanged("");
        },
         o =>
         {
           return _ModelItem != null ? _ModelItem.HasAttachedVisualObjects() : false;
         }));
      }
    }

    /// <summary>
    /// Uses the same CanExecute guard as DetachDWGObjectsCommand.
    /// </summary>
    public virtual ICommand NavigateDWGObjectsCommand
    {
      get
      {
        return _NavigateDWGObjectsCommand ?? (_NavigateDWGObjectsCommand = new RelayCommand(o =>
        {
          _Tree._Owner.NagigateTo(_ModelItem);
        },
         o =>
         {
           return _ModelItem != null ? _ModelItem.HasAttachedVisualObjects() : false;
         }));
      }
    }

    /// <summary>
    /// The model item is removed from its parent first, and then Clear drops this node from its
    /// parent's Children.
    /// </summary>
    public virtual ICommand RemoveCommand
    {
      get
      {
        return _RemoveCommand ?? (_RemoveCommand = new RelayCommand(o =>
        {
          if(_ModelItem != null)
          {
            _ModelItem.RemoveFromParent();
          }
          Clear();
        }));
      }
    }

    /// <summary>
    /// Only a real change raises IsSelected. Becoming selected also sets the tree's SelectedItem,
    /// which ThumbnailSelected reads; deselecting leaves SelectedItem unchanged.
    /// </summary>
    public bool IsSelected
    {
      get
      {
        return _isSelected;
      }
      set
      {
        if (_isSelected != value)
        {
          _isSelected = value;
          NotifyPropertyChanged("IsSelected");
          if (_isSelected == true)
          {
            _Tree.SelectedItem = this;
          }
        }
      }
    }

    /// <summary>
    /// Raises IsExpanded only on an actual change, so repeated sets from the view cause no extra
    /// notifications.
    /// </summary>
    public bool IsExpanded
    {
      get
      {
        return _IsExpanded;
      }
      set
      {
        if (_IsExpanded != value)
        {
          _IsExpanded = value;
          NotifyPropertyChanged("IsExpanded");
        }
      }
    }

    /// <summary>
    /// CProjectVM also calls this, with an empty name, to refresh an item after its model has been
    /// reinitialised.
    /// </summary>
    internal void NotifyPropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler TheEventHandler = PropertyChanged;
      if(TheEventHandler != null)
      {
        TheEventHandler(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
}
