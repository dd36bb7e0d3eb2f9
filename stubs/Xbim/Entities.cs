// Stand-in for the old Xbim toolkit's IFC2x3 entity classes (Xbim.Ifc.*): the entities that NetBase's
// export creates, directly or through Xbim.DOM, each giving its STEP attributes in IFC2x3 order.
// Members NetBase sets are public; the rest are set by the DOM layer.
using System.Linq;
using Xbim.Ifc.ActorResource;
using Xbim.Ifc.GeometricConstraintResource;
using Xbim.Ifc.GeometryResource;
using Xbim.Ifc.MeasureResource;
using Xbim.Ifc.PresentationResource;
using Xbim.Ifc.ProductExtension;
using Xbim.Ifc.RepresentationResource;
using Xbim.Ifc.TopologyResource;
using Xbim.Ifc.UtilityResource;
using Xbim.XbimExtensions;

namespace Xbim.Ifc.MeasureResource
{
    public struct IfcReal
    {
        readonly double _value;
        IfcReal(double value) { _value = value; }
        public static explicit operator IfcReal(double value) => new IfcReal(value);
        public static implicit operator double(IfcReal value) => value._value;
    }

    public struct IfcNormalisedRatioMeasure
    {
        readonly double _value;
        IfcNormalisedRatioMeasure(double value) { _value = value; }
        public static explicit operator IfcNormalisedRatioMeasure(double value) => new IfcNormalisedRatioMeasure(value);
        public static implicit operator double(IfcNormalisedRatioMeasure value) => value._value;
    }

    internal sealed class IfcSIUnit : IfcBaseEntity
    {
        internal string UnitType, Prefix, Name;
        internal override object[] StepValues() =>
            new object[] { StepDerived.Value, new StepEnum(UnitType), Prefix == null ? null : new StepEnum(Prefix), new StepEnum(Name) };
    }

    internal sealed class IfcUnitAssignment : IfcBaseEntity
    {
        internal readonly StepList<IfcSIUnit> Units = new StepList<IfcSIUnit>();
        internal override object[] StepValues() => new object[] { Units };
    }
}

namespace Xbim.Ifc.ActorResource
{
    public class IfcPerson : IfcBaseEntity
    {
        public string FamilyName { get; set; }
        /// <summary>
        /// Only FamilyName can be set in this stub. The other seven IFC2x3 IfcPerson attributes
        /// (identifier, given and middle names, prefix and suffix titles, roles, addresses) are
        /// always written as $, whereas the Xbim class exposes each of them.
        /// </summary>
        internal override object[] StepValues() => new object[] { null, FamilyName, null, null, null, null, null, null };
    }

    internal sealed class IfcOrganization : IfcBaseEntity
    {
        internal string Name;
        internal override object[] StepValues() => new object[] { null, Name, null, null, null };
    }

    public class IfcPersonAndOrganization : IfcBaseEntity
    {
        public IfcPerson ThePerson { get; internal set; }
        internal IfcOrganization TheOrganization;
        internal override object[] StepValues() => new object[] { ThePerson, TheOrganization, null };
    }
}

namespace Xbim.Ifc.UtilityResource
{
    public class IfcApplication : IfcBaseEntity
    {
        internal IfcOrganization ApplicationDeveloper;
        internal string Version, ApplicationFullName, ApplicationIdentifier;
        internal override object[] StepValues() => new object[] { ApplicationDeveloper, Version, ApplicationFullName, ApplicationIdentifier };
    }

    public class IfcOwnerHistory : IfcBaseEntity
    {
        public IfcPersonAndOrganization OwningUser { get; set; }
        public IfcApplication OwningApplication { get; set; }
        internal StepEnum ChangeAction;
        internal int CreationDate;
        /// <summary>
        /// State, LastModifiedDate, LastModifyingUser and LastModifyingApplication are always
        /// written as $ in this stub. The Xbim IfcOwnerHistory lets each of them be set.
        /// </summary>
        internal override object[] StepValues() =>
            new object[] { OwningUser, OwningApplication, null, ChangeAction, null, null, null, CreationDate };
    }
}

namespace Xbim.Ifc.Kernel
{
    public abstract class IfcRoot : IfcBaseEntity
    {
        internal string GlobalId;
        public IfcOwnerHistory OwnerHistory { get; set; }
        internal string Name, Description;
        /// <summary>The four IfcRoot attributes followed by those of the subtype.</summary>
        internal object[] Root(params object[] rest) => new object[] { GlobalId, OwnerHistory, Name, Description }.Concat(rest).ToArray();
    }

    public abstract class IfcObject : IfcRoot
    {
        public string ObjectType { get; set; }
    }

    public class IfcProject : IfcObject
    {
        internal readonly StepList<IfcGeometricRepresentationContext> RepresentationContexts = new StepList<IfcGeometricRepresentationContext>();
        internal IfcUnitAssignment UnitsInContext;
        internal override object[] StepValues() => Root(ObjectType, null, null, RepresentationContexts, UnitsInContext);
    }

    internal sealed class IfcRelAggregates : IfcRoot
    {
        internal IfcObject RelatingObject;
        internal readonly StepList<IfcObject> RelatedObjects = new StepList<IfcObject>();
        internal override object[] StepValues() => Root(RelatingObject, RelatedObjects);
    }

    internal sealed class IfcPropertySet : IfcRoot
    {
        internal readonly StepList<IfcPropertySingleValue> HasProperties = new StepList<IfcPropertySingleValue>();
        internal override object[] StepValues() => Root(HasProperties);
    }

    internal sealed class IfcPropertySingleValue : IfcBaseEntity
    {
        internal string Name, Value;
        /// <summary>
        /// This stub picks the value type itself by length: IFCTEXT above 255 characters, else
        /// IFCLABEL. In Xbim the caller assigns NominalValue as an IfcValue of the type it chooses.
        /// </summary>
        internal override object[] StepValues() =>
            new object[] { Name, null, new StepTyped(Value.Length > 255 ? "IFCTEXT" : "IFCLABEL", Value), null };
    }

    internal sealed class IfcRelDefinesByProperties : IfcRoot
    {
        internal readonly StepList<IfcObject> RelatedObjects = new StepList<IfcObject>();
        internal IfcPropertySet RelatingPropertyDefinition;
        internal override object[] StepValues() => Root(RelatedObjects, RelatingPropertyDefinition);
    }

    /// <summary>IfcTypeProduct with the attributes of IfcTypeObject; subtypes add their own.</summary>
    public abstract class IfcTypeProduct : IfcRoot
    {
        internal object[] TypeProduct(params object[] rest) => Root(new object[] { null, null, null, null }.Concat(rest).ToArray());
    }

    /// <summary>IfcElementType and the IfcBuildingElementType subtypes, which add a PredefinedType.</summary>
    public abstract class IfcElementType : IfcTypeProduct
    {
        internal object PredefinedType = StepEnum.NotDefined;
        internal override object[] StepValues() => TypeProduct(null, PredefinedType);
    }

    internal sealed class IfcRelDefinesByType : IfcRoot
    {
        internal readonly StepList<IfcObject> RelatedObjects = new StepList<IfcObject>();
        internal IfcTypeProduct RelatingType;
        internal override object[] StepValues() => Root(RelatedObjects, RelatingType);
    }
}

namespace Xbim.Ifc.GeometryResource
{
    public class IfcCartesianPoint : IfcBaseEntity
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public void SetXYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        /// <summary>
        /// This stub always writes three coordinates. The Xbim IfcCartesianPoint holds a coordinate
        /// list that may also have two.
        /// </summary>
        internal override object[] StepValues() => new object[] { new[] { X, Y, Z } };
    }

    public class IfcAxis2Placement3D : IfcBaseEntity
    {
        public IfcCartesianPoint Location { get; set; }
        /// <summary>
        /// Axis and RefDirection are always written as $ in this stub, leaving the default axes.
        /// The Xbim class lets both be set.
        /// </summary>
        internal override object[] StepValues() => new object[] { Location, null, null };
    }

    public abstract class IfcRepresentationItem : IfcBaseEntity { }
}

namespace Xbim.Ifc.GeometricConstraintResource
{
    internal sealed class IfcLocalPlacement : IfcBaseEntity
    {
        internal IfcLocalPlacement PlacementRelTo;
        internal IfcAxis2Placement3D RelativePlacement;
        internal override object[] StepValues() => new object[] { PlacementRelTo, RelativePlacement };
    }
}

namespace Xbim.Ifc.TopologyResource
{
    public class IfcPolyLoop : IfcBaseEntity
    {
        public StepList<IfcCartesianPoint> Polygon { get; } = new StepList<IfcCartesianPoint>();
        internal override object[] StepValues() => new object[] { Polygon };
    }

    public class IfcFaceBound : IfcBaseEntity
    {
        public IfcPolyLoop Bound { get; set; }
        public bool Orientation { get; set; }
        internal override object[] StepValues() => new object[] { Bound, Orientation };
    }

    public class IfcFaceOuterBound : IfcFaceBound { }

    public class IfcFace : IfcBaseEntity
    {
        public StepList<IfcFaceBound> Bounds { get; } = new StepList<IfcFaceBound>();
        internal override object[] StepValues() => new object[] { Bounds };
    }

    public class IfcClosedShell : IfcBaseEntity
    {
        public StepList<IfcFace> CfsFaces { get; } = new StepList<IfcFace>();
        internal override object[] StepValues() => new object[] { CfsFaces };
    }
}

namespace Xbim.Ifc.GeometricModelResource
{
    public class IfcFacetedBrep : IfcRepresentationItem
    {
        public IfcClosedShell Outer { get; set; }
        internal override object[] StepValues() => new object[] { Outer };
    }
}

namespace Xbim.Ifc.RepresentationResource
{
    public enum IfcGeometricProjectionEnum { MODEL_VIEW }

    public class IfcGeometricRepresentationContext : IfcBaseEntity
    {
        public string ContextIdentifier { get; set; }
        public string ContextType { get; set; }
        public int CoordinateSpaceDimension { get; set; }
        public double? Precision { get; set; }
        public IfcAxis2Placement3D WorldCoordinateSystem { get; set; }
        /// <summary>
        /// TrueNorth is always written as $ in this stub. The Xbim class lets it be set.
        /// </summary>
        internal override object[] StepValues() =>
            new object[] { ContextIdentifier, ContextType, CoordinateSpaceDimension, Precision, WorldCoordinateSystem, null };
    }

    /// <summary>Takes dimension, precision, coordinate system and north from its parent (derived, written as *).</summary>
    public class IfcGeometricRepresentationSubContext : IfcGeometricRepresentationContext
    {
        public IfcGeometricRepresentationContext ParentContext { get; set; }
        public IfcGeometricProjectionEnum TargetView { get; set; }
        internal override object[] StepValues() => new object[] { ContextIdentifier, ContextType,
            StepDerived.Value, StepDerived.Value, StepDerived.Value, StepDerived.Value, ParentContext, null, TargetView, null };
    }

    public class IfcShapeRepresentation : IfcBaseEntity
    {
        public IfcGeometricRepresentationContext ContextOfItems { get; set; }
        public string RepresentationIdentifier { get; set; }
        public string RepresentationType { get; set; }
        public StepList<IfcRepresentationItem> Items { get; } = new StepList<IfcRepresentationItem>();
        internal override object[] StepValues() => new object[] { ContextOfItems, RepresentationIdentifier, RepresentationType, Items };
    }

    public class IfcProductDefinitionShape : IfcBaseEntity
    {
        public StepList<IfcShapeRepresentation> Representations { get; } = new StepList<IfcShapeRepresentation>();
        /// <summary>
        /// Name and Description are always written as $ in this stub, unlike the Xbim class, where
        /// both can be set.
        /// </summary>
        internal override object[] StepValues() => new object[] { null, null, Representations };
    }
}

namespace Xbim.Ifc.PresentationResource
{
    public class IfcColourRgb : IfcBaseEntity
    {
        public double Red { get; set; }
        public double Green { get; set; }
        public double Blue { get; set; }
        internal override object[] StepValues() => new object[] { null, Red, Green, Blue };
    }
}

namespace Xbim.Ifc.PresentationAppearanceResource
{
    public class IfcSurfaceStyleRendering : IfcBaseEntity
    {
        public IfcColourRgb SurfaceColour { get; set; }
        public double? Transparency { get; set; }
        internal override object[] StepValues() =>
            new object[] { SurfaceColour, Transparency, null, null, null, null, null, null, StepEnum.NotDefined };
    }

    public class IfcSurfaceStyle : IfcBaseEntity
    {
        public StepList<IfcSurfaceStyleRendering> Styles { get; } = new StepList<IfcSurfaceStyleRendering>();
        /// <summary>
        /// Name is always $ and Side is fixed to BOTH in this stub. The Xbim IfcSurfaceStyle lets
        /// both be set.
        /// </summary>
        internal override object[] StepValues() => new object[] { null, new StepEnum("BOTH"), Styles };
    }

    public class IfcPresentationStyleAssignment : IfcBaseEntity
    {
        public StepList<IfcSurfaceStyle> Styles { get; } = new StepList<IfcSurfaceStyle>();
        internal override object[] StepValues() => new object[] { Styles };
    }

    public class IfcStyledItem : IfcBaseEntity
    {
        public IfcRepresentationItem Item { get; set; }
        public StepList<IfcPresentationStyleAssignment> Styles { get; } = new StepList<IfcPresentationStyleAssignment>();
        internal override object[] StepValues() => new object[] { Item, Styles, null };
    }
}

namespace Xbim.Ifc.ProductExtension
{
    using Xbim.Ifc.Kernel;

    public abstract class IfcProduct : IfcObject
    {
        internal IfcLocalPlacement ObjectPlacement;
        public IfcProductDefinitionShape Representation { get; set; }
    }

    public abstract class IfcElement : IfcProduct
    {
        public string Tag { get; set; }
        internal object[] Element(params object[] rest) => Root(new object[] { ObjectType, ObjectPlacement, Representation, Tag }.Concat(rest).ToArray());
        internal override object[] StepValues() => Element();
    }

    public abstract class IfcBuildingElement : IfcElement { }

    public class IfcElementAssembly : IfcElement
    {
        internal override object[] StepValues() => Element(null, StepEnum.NotDefined);
    }

    public class IfcBuildingElementProxy : IfcBuildingElement
    {
        internal override object[] StepValues() => Element((object)null);
    }

    public class IfcBuildingElementProxyType : IfcElementType { }

    public abstract class IfcSpatialStructureElement : IfcProduct
    {
        internal object CompositionType;
        internal object[] Spatial(params object[] rest) =>
            Root(new object[] { ObjectType, ObjectPlacement, Representation, null, CompositionType }.Concat(rest).ToArray());
    }

    public class IfcSite : IfcSpatialStructureElement
    {
        internal override object[] StepValues() => Spatial(null, null, null, null, null);
    }

    public class IfcBuilding : IfcSpatialStructureElement
    {
        internal override object[] StepValues() => Spatial(null, null, null);
    }

    public class IfcBuildingStorey : IfcSpatialStructureElement
    {
        internal override object[] StepValues() => Spatial((object)null);
    }

    internal sealed class IfcRelContainedInSpatialStructure : IfcRoot
    {
        internal readonly StepList<IfcProduct> RelatedElements = new StepList<IfcProduct>();
        internal IfcSpatialStructureElement RelatingStructure;
        internal override object[] StepValues() => Root(RelatedElements, RelatingStructure);
    }
}

namespace Xbim.Ifc.SharedBldgElements
{
    using Xbim.Ifc.Kernel;

    public class IfcPlate : IfcBuildingElement { }
    public class IfcMember : IfcBuildingElement { }
    public class IfcCurtainWall : IfcBuildingElement { }

    public class IfcWindow : IfcBuildingElement
    {
        /// <summary>
        /// OverallHeight and OverallWidth are always written as $ in this stub. The Xbim IfcWindow
        /// lets both be set.
        /// </summary>
        internal override object[] StepValues() => Element(null, null);
    }

    public class IfcPlateType : IfcElementType { }
    public class IfcMemberType : IfcElementType { }
    public class IfcCurtainWallType : IfcElementType { }

    public class IfcWindowStyle : IfcTypeProduct
    {
        internal object ConstructionType, OperationType;
        internal override object[] StepValues() => TypeProduct(ConstructionType, OperationType, false, false);
    }
}
