/*
 * Acts as the top-level view model: it wraps a build project in a TreeVM, exposes the thumbnail of
 * the selected tree item, and lets item view models reach an ERP system that is created and
 * connected on first use. Item commands call GetERPItemNumber and NagigateTo through the tree's
 * _Owner field. Once created, the ERP system is kept in a field and reused, and every ERP call
 * first runs InitializeERP so that a disconnected system is connected again. PropertyChanged is
 * raised through NotifyPropertyChanged, which is internal so other classes in the assembly can
 * call it.
 */
using System;
using System.Linq;
using Cpl;
using SolriNia.ERP;
using SolriNia.BuildStructure;
using System.ComponentModel;
using System.IO;
using SolriNia.Interfaces;
using SolriNia.ERP.Interfaces;
using SolriNia.BuildStructure.Interfaces;
using System.Windows;
using System.Windows.Media.Imaging;

namespace SolriNia.VMs
{
  public class CProjectVM : INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;
    private TreeVM _ProjectTreeVM;
    internal IScene3D _Scene3D;
    private IERPSystem _ERPSystem;
    BitmapImage _Thumbnail;

    /// <summary>
    /// When no project is passed, an empty one is made through CBuildModelFactory with the
    /// "project" key, so the tree always has a model to wrap.
    /// </summary>
    public CProjectVM(IProject aProject, IScene3D aScene3D)
    {
      _Scene3D = aScene3D;
      if(aProject == null)
      {
        CBuildModelFactory Factory = new CBuildModelFactory();
        aProject = (IProject)Factory.CreateObject("project");
      }

      _ProjectTreeVM = new TreeVM(this, aProject);
    }

    ~CProjectVM()
    {
    }

    /// <summary>
    /// The handler is copied to a local first, so a subscriber that is removed between the null
    /// check and the call cannot cause a null invocation.
    /// </summary>
    internal void NotifyPropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler handler = PropertyChanged;
      if(handler != null)
      {
        handler(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    public TreeVM ProjectTree
    {
      get
      {
        return _ProjectTreeVM;
      }
    }

    /// <summary>
    /// Recomputed on every read and never served from _Thumbnail alone. The result is null when
    /// nothing is selected or the selected item has no attached visual objects; otherwise it is the
    /// thumbnail of the first visual object of the selected item's model.
    /// </summary>
    public BitmapImage ThumbnailSelected
    {
      get
      {
        if(_ProjectTreeVM.SelectedItem == null)
        {
          _Thumbnail = null;
        }
        else
        {
          ItemVM VM = _ProjectTreeVM.SelectedItem;
          if(VM.HasAttachedDWGObjects)
          {
            var Objects = VM._ModelItem.VisualObjects();
            _Thumbnail = Objects.First().Thumbnail();
          }
          else
          {
            _Thumbnail = null;
          }
        }
        return _Thumbnail;
      }
    }

    /// <summary>
    /// Only the tree's items are replaced and the TreeVM instance stays the same, so bindings to
    /// ProjectTree remain valid.
    /// </summary>
    public void ImportProject(IProject aProject)
    {
      _ProjectTreeVM.SetItems(aProject);
    }

    public void NagigateTo(IBuildItem Item)
    {
      if(Item == null)
      {
        throw new Exception("No model item");
      }
    }

    /// <summary>
    /// The search starts at the tree's first root item, whose model must be a build node. A
    /// matching model item is reinitialised, and its view model then raises a change with an empty
    /// name so that all of its bound properties refresh.
    /// </summary>
    void DwgObjectChangedEventHandler(object sender, DWGObjectchangedEventArgs e)
    {
      IVisualObject aDWGObject = null;
      IBuildNode MainNode = _ProjectTreeVM.Items.First()._ModelItem as IBuildNode;
      if(MainNode == null)
      {
        throw new Exception("Main item is not a node");
      }
      IBuildItem ModelItem = MainNode.FindItem(aDWGObject);
      if(ModelItem != null)
      {
        ModelItem.InitFrom(null);
        ItemVM VM = TreeVM.FindItem(_ProjectTreeVM.Items, ModelItem);
        VM.NotifyPropertyChanged("");
      }
    }

    /// <summary>
    /// Uses the same lookup as the change handler; a found item's view model is cleared, which
    /// unhooks it from the model and removes it from its parent's children.
    /// </summary>
    void DwgObjectDeletedEventHandler(object sender, DWGObjectEventArgs e)
    {
      IVisualObject aDWGObject = null;
      IBuildNode MainNode = _ProjectTreeVM.Items.First()._ModelItem as IBuildNode;
      if(MainNode == null)
      {
        throw new Exception("Main item is not a node");
      }
      IBuildItem ModelItem = MainNode.FindItem(aDWGObject);
      if(ModelItem != null)
      {
        ItemVM VM = TreeVM.FindItem(_ProjectTreeVM.Items, ModelItem);
        VM.Clear();
      }
    }

    /// <summary>
    /// A failed creation shows the factory's error text and leaves _ERPSystem null, which callers
    /// check. A system that exists but is disconnected gets one connect attempt per call; a failed
    /// attempt only shows a message and keeps the instance.
    /// </summary>
    void InitializeERP()
    {
      string ErrorMsg;
      if(_ERPSystem == null)
      {
        _ERPSystem = ERPFactory.Create(out ErrorMsg);
        if(_ERPSystem == null)
        {
          MessageBox.Show(ErrorMsg);
          return;
        }
      }
      if(!_ERPSystem.IsConnected())
      {
        if(!_ERPSystem.Connect(out ErrorMsg))
        {
          MessageBox.Show("ERP system cannot be connected: " + ErrorMsg);
        }
      }
    }

    /// <summary>
    /// Returns quietly when no ERP system exists; otherwise it passes a fixed file path to
    /// ImportPieceList.
    /// </summary>
    internal void ERPExport(IBuildNode aNode)
    {
      InitializeERP();
      if(_ERPSystem == null)
      {
        return;
      }
      _ERPSystem.ImportPieceList("C:\\MyData.xml");
    }

    /// <summary>
    /// Looks up the item's label with an empty second argument and shows the found number; nothing
    /// is shown when there is no match.
    /// </summary>
    internal void GetERPItemNumber(ItemVM aItem)
    {
      InitializeERP();
      if(_ERPSystem == null)
      {
        return;
      }
      IItemNumber ItemNumber = _ERPSystem.FindItem(aItem._ModelItem.Label(), "");
      if(ItemNumber != null)
      {
        MessageBox.Show("In der lokalen Datenbank ist bereits eie Artikelnummer \"" + ItemNumber.GetValue() + "\" vorhanden.");
      }
    }
  }
}
