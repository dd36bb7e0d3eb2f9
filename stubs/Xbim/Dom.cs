// Stand-in for the old Xbim toolkit's document layer (Xbim.DOM): the document with its project,
// owner, application and units; spatial structure (site, building, storey) with placements and
// aggregation; building elements with their types, containment, decomposition and property sets;
// saved as an IFC2x3 STEP file. Only the members NetBase calls are public.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xbim.Ifc;
using Xbim.Ifc.ActorResource;
using Xbim.Ifc.GeometricConstraintResource;
using Xbim.Ifc.GeometryResource;
using Xbim.Ifc.Kernel;
using Xbim.Ifc.MeasureResource;
using Xbim.Ifc.ProductExtension;
using Xbim.Ifc.RepresentationResource;
using Xbim.Ifc.SharedBldgElements;
using Xbim.Ifc.UtilityResource;
using Xbim.XbimExtensions;

namespace Xbim.DOM
{
    /// <summary>
    /// These enums define only the members listed here, while the IFC2x3 enumerations they stand
    /// for have more; IfcElementCompositionEnum, for example, also has COMPLEX and PARTIAL.
    /// </summary>
    public enum XbimElementCompositionEnum { ELEMENT }
    public enum XbimPlateTypeEnum { CURTAIN_PANEL, NOTDEFINED }
    public enum XbimWindowStyleConstructionEnum { NOTDEFINED }
    public enum XbimWindowStyleOperationEnum { NOTDEFINED }

    public class XbimDocument
    {
        readonly XbimModel _model = new XbimModel();
        readonly string _author, _organization, _originatingSystem, _viewDefinition;
        readonly Dictionary<IfcObject, IfcRelAggregates> _aggregates = new Dictionary<IfcObject, IfcRelAggregates>();
        internal readonly List<XbimBuilding> Buildings = new List<XbimBuilding>();

        /// <summary>
        /// Creates the project with its owning user (author of organization), the application
        /// (appName, version, developed by appDeveloper), the SI units (lengths in millimetres)
        /// and the 3D model context.
        /// </summary>
        public XbimDocument(string appDeveloper, string version, string appName, string author, string organization, string viewDefinition)
        {
            _author = author;
            _organization = organization;
            _originatingSystem = appName + " " + version;
            _viewDefinition = viewDefinition;

            IfcOrganization org = _model.New<IfcOrganization>(o => o.Name = organization);
            IfcPerson person = _model.New<IfcPerson>(p => p.FamilyName = author);
            _model.DefaultOwningUser = _model.New<IfcPersonAndOrganization>(u => { u.ThePerson = person; u.TheOrganization = org; });
            IfcOrganization developer = appDeveloper == organization ? org : _model.New<IfcOrganization>(o => o.Name = appDeveloper);
            _model.DefaultOwningApplication = _model.New<IfcApplication>(a =>
            {
                a.ApplicationDeveloper = developer;
                a.Version = version;
                a.ApplicationFullName = appName;
                a.ApplicationIdentifier = appName;
            });
            _model.OwnerHistoryAddObject = _model.NewOwnerHistory("ADDED");
            _model.OwnerHistoryModifyObject = _model.NewOwnerHistory("MODIFIED");
            _model.CurrentOwnerHistory = _model.OwnerHistoryAddObject;

            IfcUnitAssignment units = _model.New<IfcUnitAssignment>();
            foreach (string[] u in new[] {
                new[] { "LENGTHUNIT", "MILLI", "METRE" }, new[] { "AREAUNIT", null, "SQUARE_METRE" },
                new[] { "VOLUMEUNIT", null, "CUBIC_METRE" }, new[] { "PLANEANGLEUNIT", null, "RADIAN" },
                new[] { "MASSUNIT", "KILO", "GRAM" }, new[] { "TIMEUNIT", null, "SECOND" } })
            {
                units.Units.Add(_model.New<IfcSIUnit>(s => { s.UnitType = u[0]; s.Prefix = u[1]; s.Name = u[2]; }));
            }

            IfcGeometricRepresentationContext context = _model.New<IfcGeometricRepresentationContext>(c =>
            {
                c.ContextType = "Model";
                c.CoordinateSpaceDimension = 3;
                c.Precision = 1E-05;
                c.WorldCoordinateSystem = NewAxis(0, 0, 0);
            });
            _model.IfcProject = _model.New<IfcProject>(p =>
            {
                p.Name = appName;
                p.UnitsInContext = units;
                p.RepresentationContexts.Add(context);
            });
            Create = new XbimObjectCreator(this);
        }

        public IModel Model => _model;
        public XbimObjectCreator Create { get; }

        /// <summary>All roots, those there now and those created later, get one owner history with change action NOCHANGE.</summary>
        public void GenerateNoChangeOwnerHistoryForAll()
        {
            _model.CurrentOwnerHistory = _model.NewOwnerHistory("NOCHANGE");
            foreach (IfcBaseEntity ent in _model.Entities)
            {
                if (ent is IfcRoot root) root.OwnerHistory = _model.CurrentOwnerHistory;
            }
        }

        /// <summary>The first building created; a "Default" site and building when there is none yet.</summary>
        public XbimSpatialStructureElement GetDefaultBuilding()
        {
            if (Buildings.Count == 0)
            {
                Create.Building("Default", Create.Site("Default", null, XbimElementCompositionEnum.ELEMENT), XbimElementCompositionEnum.ELEMENT);
            }
            return Buildings[0];
        }

        /// <summary>Lists, one a line, roots without owner history, owner histories without user or
        /// application, and (with Properties) property sets without properties; "" when there are none.</summary>
        public string Validate(ValidationFlags flags)
        {
            var errors = new StringBuilder();
            foreach (IfcBaseEntity ent in _model.Entities)
            {
                if (ent is IfcRoot root && root.OwnerHistory == null)
                    errors.AppendLine("#" + ent.EntityLabel + ": no OwnerHistory");
                if (ent is IfcOwnerHistory history && (history.OwningUser == null || history.OwningApplication == null))
                    errors.AppendLine("#" + ent.EntityLabel + ": OwningUser or OwningApplication missing");
                if (flags == ValidationFlags.Properties && ent is IfcPropertySet pset && pset.HasProperties.Count == 0)
                    errors.AppendLine("#" + ent.EntityLabel + ": property set without properties");
            }
            return errors.ToString();
        }

        public void Save(string fileName)
        {
            using (var w = new StreamWriter(fileName, false, Encoding.ASCII))
            {
                StepWriter.Write(w, _model.Entities, fileName, _viewDefinition, _author, _organization, _originatingSystem);
            }
        }

        internal XbimModel IfcModel => _model;

        internal IfcAxis2Placement3D NewAxis(double x, double y, double z)
        {
            IfcCartesianPoint origin = _model.New<IfcCartesianPoint>(pt => pt.SetXYZ(x, y, z));
            return _model.New<IfcAxis2Placement3D>(a => a.Location = origin);
        }

        /// <summary>One IfcRelAggregates per whole, collecting its parts.</summary>
        internal void Aggregate(IfcObject whole, IfcObject part)
        {
            if (!_aggregates.TryGetValue(whole, out IfcRelAggregates rel))
            {
                rel = _model.New<IfcRelAggregates>(r => r.RelatingObject = whole);
                _aggregates.Add(whole, rel);
            }
            rel.RelatedObjects.Add(part);
        }
    }

    public class XbimLocalPlacement
    {
        internal XbimLocalPlacement(IfcLocalPlacement placement) { Placement = placement; }
        internal readonly IfcLocalPlacement Placement;
    }

    public abstract class XbimSpatialStructureElement
    {
        internal XbimDocument Document;
        internal IfcSpatialStructureElement Element;
        IfcRelContainedInSpatialStructure _contained;

        /// <summary>
        /// Adds the element to this structure's IfcRelContainedInSpatialStructure; an element
        /// placed without a reference placement is placed relative to this structure.
        /// </summary>
        public void AddContainedBuildingElement(XbimBuildingElement element)
        {
            if (element == null) return;
            if (_contained == null)
            {
                _contained = Document.IfcModel.New<IfcRelContainedInSpatialStructure>(r => r.RelatingStructure = Element);
            }
            _contained.RelatedElements.Add(element.IfcBuildingElement);
            IfcLocalPlacement placement = element.IfcBuildingElement.ObjectPlacement;
            if (placement != null && placement.PlacementRelTo == null) placement.PlacementRelTo = Element.ObjectPlacement;
        }
    }

    public class XbimSite : XbimSpatialStructureElement { }
    public class XbimBuilding : XbimSpatialStructureElement { }
    public class XbimBuildingStorey : XbimSpatialStructureElement { }

    public class XbimBuildingElement
    {
        internal XbimDocument Document;

        public string Name
        {
            get { return IfcBuildingElement.Name; }
            set { IfcBuildingElement.Name = value; }
        }

        public IfcBuildingElement IfcBuildingElement { get; internal set; }

        public XbimSingleProperties SingleProperties { get; internal set; }

        public void SetLocalPlacement(XbimLocalPlacement placement)
        {
            IfcBuildingElement.ObjectPlacement = placement.Placement;
        }

        /// <summary>The element becomes a part of this one (IfcRelAggregates).</summary>
        public void AddDecomposingElement(XbimBuildingElement element)
        {
            if (element == null) return;
            Document.Aggregate(IfcBuildingElement, element.IfcBuildingElement);
        }
    }

    public class XbimBuildingElementProxy : XbimBuildingElement { }
    public class XbimWindow : XbimBuildingElement { }
    public class XbimCurtainWall : XbimBuildingElement { }

    /// <summary>The element's property sets, one per name, each bound by an IfcRelDefinesByProperties.</summary>
    public class XbimSingleProperties
    {
        readonly XbimBuildingElement _owner;
        readonly Dictionary<string, IfcPropertySet> _sets = new Dictionary<string, IfcPropertySet>();

        internal XbimSingleProperties(XbimBuildingElement owner) { _owner = owner; }

        /// <summary>Sets the property in the named set, replacing an earlier value of the same name.</summary>
        public void SetProperty_string(string propertySetName, string propertyName, string value)
        {
            XbimModel model = _owner.Document.IfcModel;
            if (!_sets.TryGetValue(propertySetName, out IfcPropertySet pset))
            {
                pset = model.New<IfcPropertySet>(p => p.Name = propertySetName);
                model.New<IfcRelDefinesByProperties>(r =>
                {
                    r.RelatedObjects.Add(_owner.IfcBuildingElement);
                    r.RelatingPropertyDefinition = pset;
                });
                _sets.Add(propertySetName, pset);
            }
            IfcPropertySingleValue prop = pset.HasProperties.Find(p => p.Name == propertyName);
            if (prop == null)
            {
                prop = model.New<IfcPropertySingleValue>(p => p.Name = propertyName);
                pset.HasProperties.Add(prop);
            }
            prop.Value = value ?? "";
        }
    }

    public class XbimObjectCreator
    {
        readonly XbimDocument _doc;
        readonly Dictionary<string, IfcTypeProduct> _types = new Dictionary<string, IfcTypeProduct>();
        readonly Dictionary<IfcTypeProduct, IfcRelDefinesByType> _typeRels = new Dictionary<IfcTypeProduct, IfcRelDefinesByType>();

        internal XbimObjectCreator(XbimDocument doc) { _doc = doc; }

        XbimModel Model => _doc.IfcModel;

        public XbimLocalPlacement LocalPlacement(double x, double y, double z)
        {
            IfcAxis2Placement3D axis = _doc.NewAxis(x, y, z);
            return new XbimLocalPlacement(Model.New<IfcLocalPlacement>(p => p.RelativePlacement = axis));
        }

        /// <summary>Creates the spatial element, placed relative to its parent, and makes it a part of the parent (of the project for a site without parent).</summary>
        T Spatial<T, TIfc>(string name, XbimSpatialStructureElement parent, XbimElementCompositionEnum composition)
            where T : XbimSpatialStructureElement, new() where TIfc : IfcSpatialStructureElement, new()
        {
            TIfc ifc = Model.New<TIfc>(s =>
            {
                s.Name = name;
                s.CompositionType = composition;
                s.ObjectPlacement = LocalPlacement(0, 0, 0).Placement;
                s.ObjectPlacement.PlacementRelTo = parent?.Element.ObjectPlacement;
            });
            _doc.Aggregate(parent == null ? (IfcObject)Model.IfcProject : parent.Element, ifc);
            return new T { Document = _doc, Element = ifc };
        }

        public XbimSite Site(string name, XbimSpatialStructureElement parent, XbimElementCompositionEnum composition)
        {
            return Spatial<XbimSite, IfcSite>(name, parent, composition);
        }

        public XbimBuilding Building(string name, XbimSite site, XbimElementCompositionEnum composition)
        {
            XbimBuilding building = Spatial<XbimBuilding, IfcBuilding>(name, site, composition);
            _doc.Buildings.Add(building);
            return building;
        }

        public XbimBuildingStorey Storey(string name, XbimSpatialStructureElement parent, XbimElementCompositionEnum composition)
        {
            return Spatial<XbimBuildingStorey, IfcBuildingStorey>(name, parent, composition);
        }

        /// <summary>The type of this kind and name made earlier, else a new one.</summary>
        T TypeGetOrCreate<T>(string name, Action<T> init) where T : IfcTypeProduct, new()
        {
            string key = typeof(T).Name + "\n" + name;
            if (!_types.TryGetValue(key, out IfcTypeProduct type))
            {
                type = Model.New<T>(t => { t.Name = name; init?.Invoke(t); });
                _types.Add(key, type);
            }
            return (T)type;
        }

        /// <summary>Creates the element and binds it to its type (one IfcRelDefinesByType per type).</summary>
        T Element<T, TIfc>(IfcTypeProduct type) where T : XbimBuildingElement, new() where TIfc : IfcBuildingElement, new()
        {
            T element = new T { Document = _doc, IfcBuildingElement = Model.New<TIfc>() };
            element.SingleProperties = new XbimSingleProperties(element);
            if (!_typeRels.TryGetValue(type, out IfcRelDefinesByType rel))
            {
                rel = Model.New<IfcRelDefinesByType>(r => r.RelatingType = type);
                _typeRels.Add(type, rel);
            }
            rel.RelatedObjects.Add(element.IfcBuildingElement);
            return element;
        }

        public IfcPlateType PlateTypeGetOrCreate(string name, string description, XbimPlateTypeEnum plateType)
        {
            return TypeGetOrCreate<IfcPlateType>(name, t => { t.Description = description; t.PredefinedType = plateType; });
        }

        public XbimBuildingElement Plate(IfcPlateType type) { return Element<XbimBuildingElement, IfcPlate>(type); }

        public IfcMemberType MemberTypeGetOrCreate(string name) { return TypeGetOrCreate<IfcMemberType>(name, null); }

        public XbimBuildingElement Member(IfcMemberType type) { return Element<XbimBuildingElement, IfcMember>(type); }

        public IfcWindowStyle WindowStyleGetOrCreate(string name, string description,
            XbimWindowStyleConstructionEnum construction, XbimWindowStyleOperationEnum operation)
        {
            return TypeGetOrCreate<IfcWindowStyle>(name, t =>
            {
                t.Description = description;
                t.ConstructionType = construction;
                t.OperationType = operation;
            });
        }

        public XbimWindow Window(IfcWindowStyle style) { return Element<XbimWindow, IfcWindow>(style); }

        public IfcCurtainWallType CurtainWallTypeGetOrCreate(string name) { return TypeGetOrCreate<IfcCurtainWallType>(name, null); }

        public XbimCurtainWall CurtainWall(IfcCurtainWallType type) { return Element<XbimCurtainWall, IfcCurtainWall>(type); }

        public IfcBuildingElementProxyType BuildingElementProxyTypeGetOrCreate(string name)
        {
            return TypeGetOrCreate<IfcBuildingElementProxyType>(name, null);
        }

        public XbimBuildingElementProxy BuildingElementProxy(IfcBuildingElementProxyType type)
        {
            return Element<XbimBuildingElementProxy, IfcBuildingElementProxy>(type);
        }
    }
}
