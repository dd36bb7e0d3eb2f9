/*
 * Converts a tree of ObjectToExport nodes into an IFC file through the xBIM document API, and can
 * also write the AutoCAD solids held in all_vorhandenen_solids to a companion DWG. SaveFile sets
 * up the owner history and the site and building, then calls GenerateIFCObjects. That method walks
 * the tree recursively: BUILD nodes attach their children to the default building, and every other
 * node is built by CreateIFCObject, with its children added as decomposing elements. PANEL and BAR
 * nodes get faceted B-rep geometry from CreateShapeRepresentation, and each solid is colored
 * through SetStyledItem, which keeps one style per color index for the Converter's lifetime. After
 * validation and saving, saveSolids copies the collected solids into a new drawing.
 */
#region Using directives

using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using DalreLor;
using Xbim.Common;
using Xbim.DOM;
using Xbim.Ifc;
using Xbim.Ifc.GeometricConstraintResource;
using Xbim.Ifc.GeometricModelResource;
using Xbim.Ifc.GeometryResource;
using Xbim.Ifc.HvacDomain;
using Xbim.Ifc.Kernel;
using Xbim.Ifc.MeasureResource;
using Xbim.Ifc.PresentationAppearanceResource;
using Xbim.Ifc.PresentationResource;
using Xbim.Ifc.ProfilePropertyResource;
using Xbim.Ifc.ProductDomain;
using Xbim.Ifc.ProductExtension;
using Xbim.Ifc.RepresentationResource;
using Xbim.Ifc.SelectTypes;
using Xbim.Ifc.SharedBldgElements;
using Xbim.Ifc.SharedComponentElements;
using Xbim.Ifc.TopologyResource;
using Xbim.XbimExtensions;
using Xbim.XbimExtensions.Fluent;
using Xbim.XbimExtensions.Interfaces;

#endregion

namespace NetBase.Ifc
{
    internal class Converter
    {
        /// <summary>
        /// One node of the export tree. ObjType chooses the IFC class in GenerateIFCObjects and
        /// CreateIFCObject: BUILD, PANEL, BAR, FRONT, ELEM or LOGI_ELEM. Any other value makes
        /// CreateIFCObject throw.
        /// </summary>
        public class ObjectToExport
        {
            #region Properties
            public string Name;
            public string ObjType;
            /// <summary>
            /// Each pair is written as a string property by InitItem. A null dictionary makes that
            /// foreach throw, so callers must pass at least an empty one.
            /// </summary>
            public Dictionary<string, string> Attributes;
            /// <summary>
            /// Applied to every vertex in CreateShapeRepresentation before the vertex becomes an
            /// IfcCartesianPoint, so the geometry is exported in transformed coordinates.
            /// </summary>
            public Matrix3d Matrix;
            /// <summary>
            /// Starts empty, so a leaf node adds 1 to GetAllObjectsCount and produces no further
            /// recursion.
            /// </summary>
            internal List<ObjectToExport> m_SubItems = new List<ObjectToExport>();
            /// <summary>
            /// Key is the color index passed to SetStyledItem. Value is the handle whose faces
            /// Main.GetObjSolidsByEname returns. Each pair becomes one IfcFacetedBrep.
            /// </summary>
            public List<KeyValuePair<Int32, Ename>> SolidAndColorIndexList;
            /// <summary>
            /// Sent to SetStyledItem as the surface transparency. It takes effect only when the
            /// style for that color index is created for the first time.
            /// </summary>
            public double m_transparenz;
            #endregion

            #region Methoden
            public ObjectToExport(string objName, string objType, Dictionary<string, string> attributes, List<KeyValuePair<Int32, Ename>> solidsAndColors, Matrix3d matrix)
            {
                ObjType = objType;
                Attributes = attributes;
                SolidAndColorIndexList = solidsAndColors;
                Name = objName;
                Matrix = matrix;
                m_transparenz = 0;
            }

            public void AddSubItem(ObjectToExport SubItem)
            {
                // A null child is rejected here, so the tree walks in GetAllObjectsCount and
                // GenerateIFCObjects never meet a null node.
                if (SubItem == null) throw (new Exception("ObjectToExport: Empty SubItem"));
                m_SubItems.Add(SubItem);
            }
            #endregion

        };

        #region Felder
        /// <summary>
        /// Set from the constructor. When true, SaveFile calls saveSolids after the IFC file is
        /// written.
        /// </summary>
        private bool m_save_dwg;
        private bool m_etage;
        /// <summary>
        /// Read only by saveSolids. Solid3d entries are copied as they are. Any other entity is
        /// exploded, and only its Solid3d pieces are copied.
        /// </summary>
        public List<Entity> all_vorhandenen_solids = new List<Entity>();
        public List<Entity> all_vorhandenen_solids_exploded = new List<Entity>();


        /// <summary>
        /// Cache of style assignments keyed by color index. Entries are only ever added, so every
        /// later solid with the same index reuses the first style created for it.
        /// </summary>
        private Dictionary<int, IfcPresentationStyleAssignment> _ifcColorStyleInstances = new Dictionary<int, IfcPresentationStyleAssignment>();
        #endregion

        #region Konstruktor
        public Converter(bool aSaveDWG)
        {
            m_save_dwg = aSaveDWG;
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Builds the whole IFC model for Item and its subtree, saves it to fileName, and writes
        /// the solids DWG if m_save_dwg is set. The progress meter first counts object creation and
        /// is then reused for the save phase.
        /// </summary>
        internal void SaveFile(ObjectToExport Item, string fileName)
        {
            var document = new XbimDocument("Sample Software Co", "2016", "ATHENA", "Sample Software Co", "Sample Software Co", "ViewDefinition[CoordinationView]");

            //this needs to be added in to make sure any object are created with the same ownership history, main greason for this is so headers end up with the same history
            document.GenerateNoChangeOwnerHistoryForAll();

            // Copies the model's default owning user and application into the project's owner
            // history and into the add and modify histories, so that all three report the same
            // owner.
            document.Model.IfcProject.OwnerHistory.OwningUser = document.Model.DefaultOwningUser;
            document.Model.IfcProject.OwnerHistory.OwningApplication = document.Model.DefaultOwningApplication;
            document.Model.OwnerHistoryAddObject.OwningUser = document.Model.DefaultOwningUser;
            document.Model.OwnerHistoryAddObject.OwningApplication = document.Model.DefaultOwningApplication;
            document.Model.OwnerHistoryModifyObject.OwningUser = document.Model.DefaultOwningUser;
            document.Model.OwnerHistoryModifyObject.OwningApplication = document.Model.DefaultOwningApplication;


            using (var txn = document.Model.BeginTransaction("Create IFC-Hierarchy"))
            {
                // Stores the current Windows account name as the owning person's family name in
                // the exported file.
                document.Model.DefaultOwningUser.ThePerson.FamilyName = new IfcLabel(System.Environment.UserName);

                // With m_etage set, the model gets a named site, a building and two storeys.
                // Otherwise it gets a site called "Default" and a building with an empty name.
                // Either way, BUILD nodes later find their building through GetDefaultBuilding.
                if (m_etage == true)
                {
                    XbimSite site = document.Create.Site("Baustelle");
                    XbimBuilding building = document.Create.Building("Mein Gebäude", site);
                    document.Create.Storey("Etage 00", building);
                    document.Create.Storey("Etage 01", building);
                }
                else
                {
                    XbimSite site = document.Create.Site("Default");
                    XbimBuilding building = document.Create.Building("", site);
                }

                ProgressMeter p_meter = new ProgressMeter();
                // The limit is one less than the node count. Only CreateIFCObject advances the
                // meter, and BUILD nodes skip it. For a BUILD root with three leaf children, the
                // count is 4, the limit is 3, and there are three MeterProgress calls.
                if (GetAllObjectsCount(Item) > 0)
                {
                    p_meter.Start(Main.msgGet("IFC_001", "Erzeuge IFC- Objekte"));
                    p_meter.SetLimit(GetAllObjectsCount(Item) - 1);
                    var building = GenerateIFCObjects(document, Item, p_meter);
                    p_meter.Stop();
                }


                // Called once more here after all objects exist. CreateShapeRepresentation also
                // calls it at the end of each shape.
                IfcTools.ResetTempDictionaries();


                // Property validation runs before saving, so that the saved file reflects the
                // validated model.
                document.Validate(ValidationFlags.Properties);
                p_meter.Start(Main.msgGet("IFC_002", "Saving to") + ": " + fileName);
                document.Save(fileName);
                if (m_save_dwg)
                    saveSolids(fileName);

                p_meter.Stop();
            }

        }

        /// <summary>
        /// Counts the node itself plus all descendants recursively. For example, a root with two
        /// children that each have one child gives 1 + (1+1) + (1+1) = 5.
        /// </summary>
        int GetAllObjectsCount(ObjectToExport Item)
        {
            int ret = 1;
            foreach (ObjectToExport SubItem in Item.m_SubItems) { ret += GetAllObjectsCount(SubItem); }
            return ret;
        }

        /// <summary>
        /// A BUILD node returns null and hangs each child's result on the default building. Any
        /// other node returns its created element, and each child's result is added to it as a
        /// decomposing element, so the IFC hierarchy mirrors the m_SubItems tree.
        /// </summary>
        private XbimBuildingElement GenerateIFCObjects(XbimDocument document, ObjectToExport Item, ProgressMeter progressMeter)
        {
            XbimBuildingElement res = null;

            if (Item.ObjType == "BUILD")
            {
                XbimBuilding building = (XbimBuilding)document.GetDefaultBuilding();
                foreach (ObjectToExport SubItem in Item.m_SubItems)
                {
                    building.AddContainedBuildingElement(GenerateIFCObjects(document, SubItem, progressMeter));
                }
            }
            else
            {
                res = CreateIFCObject(document, Item, progressMeter);
                foreach (ObjectToExport SubItem in Item.m_SubItems)
                {
                    res.AddDecomposingElement(GenerateIFCObjects(document, SubItem, progressMeter));
                }
            }

            return res;
        }

        /// <summary>
        /// Maps ObjType to an xBIM element. Only PANEL (plate) and BAR (member) get geometry
        /// through CreateBuildingElement. FRONT, ELEM and LOGI_ELEM get a placement, a name and
        /// properties but no shape. Types are fetched or created by name, so all panels share one
        /// plate type and all bars share one member type.
        /// </summary>
        private XbimBuildingElement CreateIFCObject(XbimDocument document, ObjectToExport Item, ProgressMeter progressMeter)
        {
            XbimBuildingElement IFCObject = null;

            switch (Item.ObjType)
            {
                case "PANEL":
                    IFCObject = document.Create.Plate(document.Create.PlateTypeGetOrCreate("ATH_PANEL_TYPE"));

                    CreateBuildingElement(Item, document, IFCObject);

                    break;
                case "BAR":
                    IFCObject = document.Create.Member(document.Create.MemberTypeGetOrCreate("ATH_BAR_TYPE"));
                    CreateBuildingElement(Item, document, IFCObject);
                    break;

                case "FRONT":
                    IFCObject = CreateIfcFront(document, Item);
                    break;
                case "ELEM":
                    IFCObject = CreateIfcAthenaElement(document, Item);
                    break;

                case "LOGI_ELEM":
                    IFCObject = CreateIfcLogikalElement(document, Item);
                    break;
                default: throw (new Exception("CreateIFCObject: unknown object type"));
            }

            progressMeter.MeterProgress();
            return IFCObject;
        }

        /// <summary>
        /// Sets the element name, then writes every attribute as a string property under the set
        /// name "ATHENA". A key that repeats across calls on the same element goes to the same
        /// property name.
        /// </summary>
        private void InitItem(XbimBuildingElement res, ObjectToExport Item)
        {
            res.Name = Item.Name;
            foreach (KeyValuePair<string, string> Pair in Item.Attributes)
            {
                res.SingleProperties.SetProperty_string("ATHENA", Pair.Key, Pair.Value);
            }
        }

        /// <summary>
        /// Produces a building element proxy of type "Logikal" with a default local placement and
        /// fixed ObjectType and Tag labels.
        /// </summary>
        private XbimBuildingElementProxy CreateIfcLogikalElement(XbimDocument document, ObjectToExport Item)
        {
            XbimBuildingElementProxy _proxyelement = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate("Logikal"));
            _proxyelement.SetLocalPlacement(document.Create.LocalPlacement());
            _proxyelement.IfcBuildingElement.ObjectType = new IfcLabel("XbimBuildingElementProxy");
            _proxyelement.IfcBuildingElement.Tag = new IfcLabel("Logikal-Element");


            InitItem(_proxyelement, Item);


            return _proxyelement;
        }

        /// <summary>
        /// Produces a window whose style is fetched or created from the names "ATHENA" and "ELEM".
        /// The ObjectType label is set exactly to the string shown here.
        /// </summary>
        private XbimWindow CreateIfcAthenaElement(XbimDocument document, ObjectToExport Item)
        {
            XbimWindow _proxyelement = document.Create.Window(document.Create.WindowStyleGetOrCreate("ATHENA", "ELEM"));
            _proxyelement.SetLocalPlacement(document.Create.LocalPlacement());

            _proxyelement.IfcBuildingElement.ObjectType = new IfcLabel("ifcWinfow");
            _proxyelement.IfcBuildingElement.Tag = new IfcLabel("");

            InitItem(_proxyelement, Item);

            return _proxyelement;
        }

        /// <summary>
        /// Produces a curtain wall of type "ATHENA", with a default placement and the label
        /// "ifcCurtainWall".
        /// </summary>
        private XbimCurtainWall CreateIfcFront(XbimDocument document, ObjectToExport Item)
        {
            XbimCurtainWall _proxyelement = document.Create.CurtainWall(document.Create.CurtainWallTypeGetOrCreate("ATHENA"));
            _proxyelement.SetLocalPlacement(document.Create.LocalPlacement());

            _proxyelement.IfcBuildingElement.ObjectType = new IfcLabel("ifcCurtainWall");
            _proxyelement.IfcBuildingElement.Tag = new IfcLabel("");

            InitItem(_proxyelement, Item);

            return _proxyelement;
        }

        /// <summary>
        /// Gives a plate or member its placement and a product shape holding one Brep
        /// representation. A new context and subcontext are created for every element: the origin
        /// is at 0,0,0, the precision is 0.00001, the type is Model/Body and the view is
        /// MODEL_VIEW. It always returns true.
        /// </summary>
        private bool CreateBuildingElement(ObjectToExport objToExport, XbimDocument document, XbimBuildingElement ifcBuildElem)
        {
            ifcBuildElem.SetLocalPlacement(document.Create.LocalPlacement());

            IfcProductDefinitionShape productDefinitionShape = document.Model.New<IfcProductDefinitionShape>();
            IfcShapeRepresentation shapeRep = CreateShapeRepresentation(objToExport, document);

            //Add the ifc geomentry to the product
            var origin = document.Model.New<IfcCartesianPoint>(pt => pt.SetXYZ(0, 0, 0));
            var axis = document.Model.New<IfcAxis2Placement3D>(a => a.Location = origin);
            var repContext = document.Model.New<IfcGeometricRepresentationContext>();
            repContext.ContextType = "Model";
            repContext.ContextIdentifier = "Body";
            repContext.CoordinateSpaceDimension = 3;
            repContext.Precision = 0.00001;
            repContext.WorldCoordinateSystem = axis;
            var subRepContext = document.Model.New<IfcGeometricRepresentationSubContext>();
            subRepContext.ParentContext = repContext;
            subRepContext.TargetView = IfcGeometricProjectionEnum.MODEL_VIEW;

            // The shape representation is tied to the model-view subcontext, not directly to the
            // parent context.
            shapeRep.ContextOfItems = subRepContext;

            productDefinitionShape.Representations.Add_Reversible(shapeRep);
            ifcBuildElem.IfcBuildingElement.Representation = productDefinitionShape;
            InitItem(ifcBuildElem, objToExport);

            return true;
        }

        /// <summary>
        /// Builds one "Body"/"Brep" representation. Each solid in SolidAndColorIndexList becomes
        /// its own IfcFacetedBrep with a closed shell and its own styled item.
        /// </summary>
        private IfcShapeRepresentation CreateShapeRepresentation(ObjectToExport objToExport, XbimDocument document)
        {
            IfcShapeRepresentation shapeRep = document.Model.New<IfcShapeRepresentation>();

            shapeRep.RepresentationIdentifier = "Body";
            shapeRep.RepresentationType = "Brep";

            foreach (KeyValuePair<Int32, Ename> colSolid in objToExport.SolidAndColorIndexList)
            {
                IfcFacetedBrep facBrepSolid = document.Model.New<IfcFacetedBrep>();
                IfcClosedShell closedShell = document.Model.New<IfcClosedShell>();
                facBrepSolid.Outer = closedShell;

                // The returned structure is nested three levels deep: one Vertex2Array per face,
                // one VertexArray per loop of that face, and one Vertex per corner.
                Vertex3Array v3arr = Main.GetObjSolidsByEname(colSolid.Value);
                int v3len = v3arr.len();
                for (int i = 0; i < v3len; ++i)
                {
                    Vertex2Array v2arr = v3arr.getVertex2Array(i);
                    int v2len = v2arr.len();
                    IfcFace face = null;
                    for (int j = 0; j < v2len; ++j)
                    {
                        IfcFaceOuterBound faceBoundOuter = null; IfcFaceBound faceBound = null;
                        VertexArray varr = v2arr.getVertexArray(j);
                        // Loop 0 of a face creates the face and its outer bound. Each later loop
                        // becomes an inner IfcFaceBound on that same face. For a face with a hole,
                        // loop 0 is the outline and loop 1 is the hole. A face entry with no loops
                        // produces no IfcFace. Every bound is marked Orientation true.
                        if (j == 0)
                        {
                            face = document.Model.New<IfcFace>();
                            closedShell.CfsFaces.Add_Reversible(face);
                            faceBoundOuter = document.Model.New<IfcFaceOuterBound>();
                            face.Bounds.Add_Reversible(faceBoundOuter);
                            faceBoundOuter.Orientation = true;
                        }
                        else
                        {
                            faceBound = document.Model.New<IfcFaceBound>();
                            face.Bounds.Add_Reversible(faceBound);
                            faceBound.Orientation = true;
                        }

                        IfcPolyLoop loop = document.Model.New<IfcPolyLoop>();
                        if (j == 0)
                        {
                            faceBoundOuter.Bound = loop;
                        }
                        else
                        {
                            faceBound.Bound = loop;
                        }
                        int varrLen = varr.len();
                        for (int k = 0; k < varrLen; ++k)
                        {
                            Vertex v = varr.getVertex(k);
                            // The vertex is transformed by the item's Matrix before its p1 point
                            // is turned into an IFC point.
                            v.transformBy(objToExport.Matrix);
                            IfcCartesianPoint pt = IfcTools.GetCartesianPoint(document, v.p1);
                            loop.Polygon.Add_Reversible(pt);
                        }
                    }
                }

                // Styling happens per solid, so solids of one item can carry different colors
                // while sharing the item's transparency.
                SetStyledItem(colSolid.Key, document, facBrepSolid, objToExport.m_transparenz);
                shapeRep.Items.Add_Reversible(facBrepSolid);
            }

            // Called after each shape representation is finished.
            IfcTools.ResetTempDictionaries();
            return shapeRep;
        }

        /// <summary>
        /// Works like CreateShapeRepresentation, except that the faces of all solids go into one
        /// shared closed shell and one brep is returned. A styled item is added to that brep once
        /// per solid, always with transparency 0.
        /// </summary>
        private IfcFacetedBrep CreateFacetedBrep_2(ObjectToExport objToExport, XbimDocument document)
        {
            IfcFacetedBrep facBrepSolid = document.Model.New<IfcFacetedBrep>();
            IfcClosedShell closedShell = document.Model.New<IfcClosedShell>();
            facBrepSolid.Outer = closedShell;

            foreach (KeyValuePair<Int32, Ename> colSolid in objToExport.SolidAndColorIndexList)
            {
                Vertex3Array v3arr = Main.GetObjSolidsByEname(colSolid.Value);
                int v3len = v3arr.len();
                for (int i = 0; i < v3len; ++i)
                {
                    Vertex2Array v2arr = v3arr.getVertex2Array(i);
                    int v2len = v2arr.len();
                    IfcFace face = null;
                    for (int j = 0; j < v2len; ++j)
                    {
                        VertexArray varr = v2arr.getVertexArray(j);
                        IfcFaceOuterBound faceBoundOuter = null; IfcFaceBound faceBound = null;
                        if (j == 0)
                        {
                            face = document.Model.New<IfcFace>();
                            closedShell.CfsFaces.Add_Reversible(face);
                            faceBoundOuter = document.Model.New<IfcFaceOuterBound>();
                            face.Bounds.Add_Reversible(faceBoundOuter);
                            faceBoundOuter.Orientation = true;
                        }
                        else
                        {
                            faceBound = document.Model.New<IfcFaceBound>();
                            face.Bounds.Add_Reversible(faceBound);
                            faceBound.Orientation = true;
                        }

                        IfcPolyLoop loop = document.Model.New<IfcPolyLoop>();
                        if (j == 0)
                        {
                            faceBoundOuter.Bound = loop;
                        }
                        else
                        {
                            faceBound.Bound = loop;
                        }

                        int varrLen = varr.len();
                        for (int k = 0; k < varrLen; ++k)
                        {
                            Vertex v = varr.getVertex(k);
                            v.transformBy(objToExport.Matrix);
                            IfcCartesianPoint pt = IfcTools.GetCartesianPoint(document, v.p1);
                            loop.Polygon.Add_Reversible(pt);
                        }
                    }
                }

                SetStyledItem(colSolid.Key, document, facBrepSolid, 0);
            }

            return facBrepSolid;
        }
        /// <summary>
        /// Looks up the style for colorIndex and creates it on first use: an RGB colour from
        /// IfcTools.ToIfcColor, a rendering with the given transparency, a surface style, then an
        /// assignment. A new IfcStyledItem is made on every call to link repItem to that
        /// assignment. Later calls with the same index keep the first call's transparency.
        /// </summary>
        private void SetStyledItem(int colorIndex, XbimDocument document, IfcRepresentationItem repItem, double transparenz)
        {
            IfcPresentationStyleAssignment ifcCol = null;
            if (_ifcColorStyleInstances.ContainsKey(colorIndex))
            {
                ifcCol = _ifcColorStyleInstances[colorIndex];
            }
            else
            {
                IfcColourRgb ifcColRgb = document.Model.New<IfcColourRgb>();
                IfcTools.ToIfcColor(colorIndex, ref ifcColRgb);
                IfcSurfaceStyleRendering ifcSurfStyleRend = document.Model.New<IfcSurfaceStyleRendering>();
                ifcSurfStyleRend.SurfaceColour = ifcColRgb;
                ifcSurfStyleRend.Transparency = transparenz;
                IfcSurfaceStyle ifcSurfStyle = document.Model.New<IfcSurfaceStyle>();
                ifcSurfStyle.Styles.Add_Reversible(ifcSurfStyleRend);
                ifcCol = document.Model.New<IfcPresentationStyleAssignment>();
                ifcCol.Styles.Add_Reversible(ifcSurfStyle);
                _ifcColorStyleInstances.Add(colorIndex, ifcCol);
            }

            IfcStyledItem ifcStyledItem = document.Model.New<IfcStyledItem>();
            ifcStyledItem.Item = repItem;
            ifcStyledItem.Styles.Add_Reversible(ifcCol);
        }
        #endregion

        /// <summary>
        /// Writes copies of all_vorhandenen_solids to a new drawing named after the IFC file, so
        /// "plan.ifc" becomes "plan_solid.dwg". fileName must contain a dot, because LastIndexOf
        /// returns -1 otherwise and Substring then throws.
        /// </summary>
        void saveSolids(string fileName)
        {
            string s_SolidFileName;
            int ipos = fileName.LastIndexOf(".");
            s_SolidFileName = fileName.Substring(0, ipos);
            s_SolidFileName += "_solid.dwg";
            Database db_act = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase;
            // A fresh database with a default drawing. The using block disposes it after SaveAs.
            using (Database db_solid = new Database(true, false))
            {

            // The new database is made the working database while the solids are created, and the
            // previous one is restored after SaveAs, or when an exception occurs in between.
            HostApplicationServices.WorkingDatabase = db_solid;
            try
            {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            // Drawing units and the measurement system are copied from the current working
            // database, so the copies keep their scale.
            db_solid.Insunits = db_act.Insunits;
            db_solid.Measurement = db_act.Measurement;
            // The active document is locked while entities are written into the new database.
            using (doc.LockDocument())
            {
                using (Transaction txn = db_solid.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = (BlockTable)txn.GetObject(db_solid.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord msBtr = (BlockTableRecord)txn.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);

                    for (int i = 0; i < all_vorhandenen_solids.Count; i++)
                    {
                        Solid3d zu_kopieren = all_vorhandenen_solids[i] as Solid3d;
                        if (zu_kopieren != null)
                        {

                            // A copy is built by uniting an empty Solid3d with the source, and the
                            // copy takes the source's color index.
                            Solid3d newEnt = new Solid3d();
                            newEnt.BooleanOperation(BooleanOperationType.BoolUnite, zu_kopieren);
                            newEnt.SetDatabaseDefaults(db_solid);
                            newEnt.ColorIndex = all_vorhandenen_solids[i].ColorIndex;

                            msBtr.AppendEntity(newEnt);
                            txn.AddNewlyCreatedDBObject(newEnt, true);
                        }
                        else
                        {
                            // Entities that are not Solid3d are exploded. Only Solid3d pieces are
                            // copied, each with the parent entity's color index. Non-solid pieces
                            // are skipped.
                            DBObjectCollection mycol = new DBObjectCollection();
                            all_vorhandenen_solids[i].Explode(mycol);
                            foreach (DBObject obj in mycol)
                            {
                                if (obj is Entity)
                                {
                                    Solid3d part = (obj as Solid3d);
                                    if (part != null)
                                    {
                                        Solid3d newEnt = new Solid3d();
                                        newEnt.BooleanOperation(BooleanOperationType.BoolUnite, part);
                                        newEnt.SetDatabaseDefaults(db_solid);
                                        newEnt.ColorIndex = all_vorhandenen_solids[i].ColorIndex;

                                        msBtr.AppendEntity(newEnt);
                                        txn.AddNewlyCreatedDBObject(newEnt, true);
                                    }
                                }
                            }
                            // The exploded pieces are never added to a database, so each one is
                            // disposed here after use.
                            foreach (DBObject obj in mycol)
                                obj.Dispose();
                        }
                    }

                    txn.Commit();
                }
            }
            // The drawing is saved only after the transaction commits. The finally block then
            // restores the previous working database.
            db_solid.SaveAs(s_SolidFileName, DwgVersion.Current);
            }
            finally
            {
            HostApplicationServices.WorkingDatabase = db_act;
            }
            }
        }

    }

}
