/*
 * Converts a tree of ObjectToExport items into an IFC file through the xbim document API, and can
 * also write the collected AutoCAD solids to a separate drawing. SaveFile drives the run. It sets
 * up owner history, builds the site, building and storeys from the *IFC_PROJECT* configuration
 * tree, then walks the item tree recursively. Each item becomes one IFC element, and its children
 * become nested parts. Storey creation fills the parallel lists of storeys, position strings and
 * start indexes that GetBuilding later reads to choose each element's container, so that step must
 * run before GenerateIFCObjects. Geometry is written as faceted breps built from vertex arrays,
 * and surface styles are cached per color and transparency for the life of one Converter.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using Xbim.DOM;
using Xbim.Ifc;
using Xbim.Ifc.GeometricModelResource;
using Xbim.Ifc.GeometryResource;
using Xbim.Ifc.Kernel;
using Xbim.Ifc.MeasureResource;
using Xbim.Ifc.PresentationAppearanceResource;
using Xbim.Ifc.PresentationResource;
using Xbim.Ifc.ProductExtension;
using Xbim.Ifc.RepresentationResource;
using Xbim.Ifc.TopologyResource;
using Xbim.XbimExtensions;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using System.Globalization;

namespace NetBase.Ifc
{
    /// <summary>
    /// Its lists and style cache are filled during an export and are not cleared by any method in
    /// this class.
    /// </summary>
    internal class Converter
    {

        /// <summary>
        /// Node of the export tree: one element with its name, type code, string attributes,
        /// placement matrix and colored solids, plus child items that become its parts. An item of
        /// type BUILD acts as the root, and its children are sorted into spatial containers.
        /// </summary>
        public class ObjectToExport
        {

            public string Name;
            public string ObjType;
            public Dictionary<string, string> Attributes;
            /// <summary>
            /// Applied to every vertex before it becomes an IFC point. Geometry is therefore
            /// written in world coordinates, and the element placement stays at the origin.
            /// </summary>
            public DalreLor.Matrix3d Matrix;
            /// <summary>
            /// Each pair yields one faceted brep in CreateShapeRepresentation, styled with the
            /// pair's color. The value identifies the solid whose faces are read.
            /// </summary>
            public List<KeyValuePair<DalreLor.Color, DalreLor.Ename>> SolidAndColorIndexList;
            /// <summary>
            /// Transparency passed to the surface style. Together with the color index it forms the
            /// style cache key, so 0.25 adds 25 to the key.
            /// </summary>
            public double m_transparenz;
            /// <summary>
            /// Non-empty only for grouped items. Bars with the same name are collected under one
            /// assembly proxy, and the name is also matched against storey positions to choose the
            /// container.
            /// </summary>
            public string m_Assembly_Name;
            /// <summary>
            /// A value of 1 marks the bar that closes its assembly; only then is the assembly
            /// placed into a container.
            /// </summary>
            public int m_Last_Assembly;
            /// <summary>
            /// Label key passed to the label lookup in CreateIfcAssembly.
            /// </summary>
            public string m_Label;
            /// <summary>
            /// Children in export order. Their order also decides how bar assemblies are put
            /// together in GenerateIFCObjects.
            /// </summary>
            internal List<ObjectToExport> m_SubItems = new List<ObjectToExport>();

            /// <summary>
            /// Starts with no transparency, no assembly and an empty label. The dictionary and list
            /// passed in are stored as references, not copied.
            /// </summary>
            public ObjectToExport(string objName, string objType, Dictionary<string, string> attributes,
                                  List<KeyValuePair<DalreLor.Color, DalreLor.Ename>> solidsAndColors, DalreLor.Matrix3d matrix)
            {
                ObjType = objType;
                Attributes = attributes;
                SolidAndColorIndexList = solidsAndColors;
                Name = objName;
                Matrix = matrix;
                m_transparenz = 0.0;
                m_Assembly_Name = "";
                m_Last_Assembly = 0;
                m_Label = "";
            }

            /// <summary>
            /// Rejects null so that the recursive walks in GetAllObjectsCount and
            /// GenerateIFCObjects never meet a null child.
            /// </summary>
            public void AddSubItem(ObjectToExport SubItem)
            {
                if (SubItem == null)
                    throw new System.Exception("ObjectToExport: Empty SubItem");

                m_SubItems.Add(SubItem);
            }

        }

        /// <summary>
        /// Entities written to the side drawing by saveSolids. Solids are copied directly; any
        /// other entity is exploded first.
        /// </summary>
        public List<Entity> all_vorhandenen_solids = new List<Entity>();
        public List<Entity> all_vorhandenen_solids_exploded = new List<Entity>();
        /// <summary>
        /// Spatial containers in creation order. Entry k owns the positions from
        /// all_start_storey[k] up to the next start index.
        /// </summary>
        public List<XbimSpatialStructureElement> all_existing_storeys = new List<XbimSpatialStructureElement>();
        /// <summary>
        /// Position strings read from the CPOS entries of the configuration tree, in walk order.
        /// GetBuilding maps an element name to a container through its index in this list.
        /// </summary>
        public List<string> all_existing_poisitions = new List<string>();
        /// <summary>
        /// Start index into all_existing_poisitions for each container, followed by closing
        /// entries. Each entry is the list count at the moment it is added, so the values never
        /// decrease. Example: starts 0 and 2 with a closing 5 give the first storey positions 0 and
        /// 1, and the second storey positions 2 to 4.
        /// </summary>
        public List<int> all_start_storey = new List<int>();
        /// <summary>
        /// Assembly names that already have an assembly proxy, so a later bar with the same name
        /// does not create a second one.
        /// </summary>
        public List<string> all_exist_assembly_names = new List<string>();
        public List<IfcElementAssembly> all_exist_ifcassemblies = new List<IfcElementAssembly>();

        /// <summary>
        /// Enables building the site and storeys from the configuration. It is initialized true and
        /// not changed in this class.
        /// </summary>
        bool m_etage = true;
        /// <summary>
        /// Set by the constructor. When true, SaveFile also writes the collected solids with
        /// saveSolids.
        /// </summary>
        bool m_save_dwg;
        /// <summary>
        /// While true, every named PROJECT entry met by create_storeys becomes its own storey,
        /// whatever its index.
        /// </summary>
        bool m_is_storey_rek;
        /// <summary>
        /// Country code read in create_storeys and used for label lookups when assemblies are
        /// created.
        /// </summary>
        string m_country = string.Empty;
        /// <summary>
        /// When true, element types are named after the item, with fixed fallbacks for empty names;
        /// otherwise only the fixed names are used. It is initialized true and not changed in this
        /// class.
        /// </summary>
        bool m_position = true;

        /// <summary>
        /// Cache of style assignments keyed by color index times 100 plus transparency in
        /// hundredths. Elements with equal color and transparency therefore share one assignment.
        /// </summary>
        Dictionary<int, IfcPresentationStyleAssignment> _ifcColorStyleInstances = new Dictionary<int, IfcPresentationStyleAssignment>(); 

        /// <summary>
        /// Stores only the drawing flag. Containers and positions are filled later, during
        /// SaveFile.
        /// </summary>
        public Converter(bool aSaveDWG)
        {
            m_save_dwg = aSaveDWG;
        }


        /// <summary>
        /// Walks one configuration level. Each PROJECT entry becomes a storey, named name1 when its
        /// project name is empty, and the walk recurses into it. Any other entry with a non-empty
        /// CPOS adds a position. The start index is recorded before recursing, so positions found
        /// inside the storey fall into its range.
        /// </summary>
        internal void create_storeys_old(XbimDocument document, object[] path, object[] kLst_oo, XbimSpatialStructureElement building)
        {
            object[] keys_trim = new object[0];
            // The child keys in keys_trim are visited only when cfgDir succeeds; otherwise this
            // level adds nothing.
            if (DalreLor.Main.cfgDir(CFG.Path(path), ref keys_trim))
            {
                for (int i = 0; i < keys_trim.Length; i++)
                {
                    string type = "";
                    DalreLor.Main.cfgGet(CFG.Path(path, keys_trim[i], "TYPE"), ref type);
                    if (type == "PROJECT")
                    {
                        string projname = "";

                        DalreLor.Main.cfgGet(CFG.Path(path, keys_trim[i], "PROJECT"), ref projname);

                        XbimBuildingStorey storey;
                        if (projname.Length < 1)
                        {
                            storey = document.Create.Storey("name1", building, XbimElementCompositionEnum.ELEMENT);
                        }
                        else
                        {
                            storey = document.Create.Storey(projname, building, XbimElementCompositionEnum.ELEMENT);
                        }

                        all_existing_storeys.Add(storey);
                        all_start_storey.Add(all_existing_poisitions.Count);

                        object[] pos = new object[0];
                        create_storeys_old(document, CFG.Path(path, keys_trim[i]), pos, storey);

                    }
                    else
                    {
                        string s = "";
                        DalreLor.Main.cfgGet(CFG.Path(path, keys_trim[i], "CPOS"), ref s);
                        if (s.Length > 0)
                        {
                            all_existing_poisitions.Add(s);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the site and building, fills storeys and positions with create_storeys_old, then
        /// closes the last storey's range with the final position count. Unlike
        /// create_storeys_start, it does not register the building itself as a container.
        /// </summary>
        internal void create_storeys_old_start(XbimDocument document, string auftrag, string project_name)
        {

            XbimSite site
                = document.Create.Site(auftrag, null, XbimElementCompositionEnum.ELEMENT);

            XbimBuilding building
                = document.Create.Building(project_name, site, XbimElementCompositionEnum.ELEMENT);

            object[] keys_trim = new object[0];

            DalreLor.Main.cfgGet(CFG.Path("*IFC_PROJECT*"));
            if (DalreLor.Main.cfgDir(CFG.Path("*IFC_PROJECT*"), ref keys_trim))
            {
                create_storeys_old(document, CFG.Path("*IFC_PROJECT*"), keys_trim, building);
            }
            // Without this closing boundary, no start index would lie above the last storey's
            // positions, and GetBuilding would fall back to the default building for them.
            all_start_storey.Add(all_existing_poisitions.Count);
        }

        /// <summary>
        /// Creates the site and building and fills the container lists with create_storeys. The
        /// closing boundary after the building's entry is added later by SaveFile.
        /// </summary>
        internal void create_storeys_start(XbimDocument document, string auftrag, string project_name)
        {
            XbimSite site
                = document.Create.Site(auftrag, null, XbimElementCompositionEnum.ELEMENT);

            XbimBuilding building
                = document.Create.Building(project_name, site, XbimElementCompositionEnum.ELEMENT);

            object[] keys_trim = new object[0];

            DalreLor.Main.cfgGet(CFG.Path("*IFC_PROJECT*"));
            if (DalreLor.Main.cfgDir(CFG.Path("*IFC_PROJECT*"), ref keys_trim))
            {
                create_storeys(document, CFG.Path("*IFC_PROJECT*"), keys_trim, building);
            }
            // The building is appended after the walk with a start equal to the total position
            // count, so it owns no positions.
            all_existing_storeys.Add(building);
            all_start_storey.Add(all_existing_poisitions.Count);
        }

        /// <summary>
        /// Walks one configuration level and records storeys and positions. The first entry (i = 0)
        /// with a project name does not become a storey: the building serves as its container, and
        /// its subtree is walked with m_is_storey_rek set, so nested named PROJECT entries there
        /// each become storeys. Later named entries become storeys and are walked. An entry without
        /// a project name becomes a storey named Storey i only when i &gt; 0, and its children are
        /// not walked.
        /// </summary>
        internal void create_storeys(XbimDocument document, object[] path, object[] kLst_oo, 
            XbimSpatialStructureElement building)
        {
            object[] keys_trim = new object[0];

            string country = "";
            // Read on every call and kept in m_country for the assembly label lookups.
            DalreLor.Main.cfgGet("_COUNTRY", ref country);
            m_country = country;

            if (DalreLor.Main.cfgDir(CFG.Path(path), ref keys_trim))
            {
                for (int i = 0; i < keys_trim.Length; i++)
                {
                    string type = "";
                    DalreLor.Main.cfgGet(CFG.Path(path, keys_trim[i], "TYPE"), ref type);
                    if (type == "PROJECT")
                    {
                        string projname = "";
                        DalreLor.Main.cfgGet(CFG.Path(path, keys_trim[i], "PROJECT"), ref projname);
                        string bez = "";
                        DalreLor.Main.cfgGet(CFG.Path(path, keys_trim[i], "LABEL"), ref bez);

                        if (projname.Length < 1)
                        {
                            // Example: an unnamed entry at index 2 becomes Storey 2. At index 0 no
                            // storey is created and its subtree is skipped.
                            projname = "Storey " + i.ToString();
                            if (i > 0)
                            {
                                XbimBuildingStorey storey;
                                storey = document.Create.Storey(projname, building, XbimElementCompositionEnum.ELEMENT);
                                all_existing_storeys.Add(storey);
                                all_start_storey.Add(all_existing_poisitions.Count);
                            }
                        }
                        else
                        {
                            // A label appends its looked-up text after the project name. Project
                            // 01 with label text Hall gives 01 Hall.
                            if (bez.Length > 0)
                            {
                                string tt = "";
                                tt = DalreLor.Main.bezGet(bez, country);
                                projname = projname + " " + tt;
                            }
                            // Inside the first entry's subtree, every named PROJECT entry becomes
                            // a storey, including those at index 0.
                            if(m_is_storey_rek)
                            {
                                XbimBuildingStorey storey;
                                storey = document.Create.Storey(projname, building, XbimElementCompositionEnum.ELEMENT);
                                all_existing_storeys.Add(storey);
                                all_start_storey.Add(all_existing_poisitions.Count);
                                object[] pos = new object[0];
                                create_storeys(document, CFG.Path(path, keys_trim[i]), pos, storey);
                            }
                            else if (i > 0)
                            {
                                XbimBuildingStorey storey;
                                storey = document.Create.Storey(projname, building, XbimElementCompositionEnum.ELEMENT);
                                all_existing_storeys.Add(storey);
                                all_start_storey.Add(all_existing_poisitions.Count);
                                object[] pos = new object[0];
                                create_storeys(document, CFG.Path(path, keys_trim[i]), pos, storey);
                            }
                            else
                            {
                                // The flag is set only while that subtree is walked and is cleared
                                // afterwards, so later siblings follow the i > 0 rule again.
                                m_is_storey_rek = true;
                                all_existing_storeys.Add(building);
                                all_start_storey.Add(all_existing_poisitions.Count);
                                object[] pos = new object[0];
                                create_storeys(document, CFG.Path(path, keys_trim[i]), pos, building);
                                m_is_storey_rek = false;
                            }
                        }
                    }
                    else
                    {
                        // Non-project entries contribute their position text. An empty CPOS is
                        // skipped, so the position list never holds an empty string.
                        string s = "";
                        DalreLor.Main.cfgGet(CFG.Path(path, keys_trim[i], "CPOS"), ref s);
                        if (s.Length > 0)
                        {
                            all_existing_poisitions.Add(s);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Builds the whole IFC model inside one transaction and saves it to fileName. The spatial
        /// structure is created first because GenerateIFCObjects places elements through
        /// GetBuilding, which reads the lists filled here. Exceptions from generation, validation
        /// or saving are reported on the command line and are not passed on to the caller.
        /// </summary>
        internal void SaveFile(ObjectToExport Item, string fileName)
        {
            // Sets the invariant culture on the calling thread, so number formatting during the
            // export does not depend on the user's locale. It is not set back afterwards.
            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            // The constructor arguments name the authoring organization, the application and the
            // model view, which is the coordination view.
            XbimDocument document
                = new XbimDocument("Example Software GmbH",
                                       "2018_04_03",
                                       "ATHENA",
                                       "Example Software GmbH",
                                       "Example Software GmbH",
                                       "ViewDefinition[CoordinationView]");

            
            // The project and both owner histories, for added and for modified objects, are given
            // the model's default user and application.
            document.GenerateNoChangeOwnerHistoryForAll();
            document.Model.IfcProject.OwnerHistory.OwningUser = document.Model.DefaultOwningUser;
            document.Model.IfcProject.OwnerHistory.OwningApplication = document.Model.DefaultOwningApplication;
            document.Model.OwnerHistoryAddObject.OwningUser = document.Model.DefaultOwningUser;
            document.Model.OwnerHistoryAddObject.OwningApplication = document.Model.DefaultOwningApplication;
            document.Model.OwnerHistoryModifyObject.OwningUser = document.Model.DefaultOwningUser;
            document.Model.OwnerHistoryModifyObject.OwningApplication = document.Model.DefaultOwningApplication;

            using (document.Model.BeginTransaction("Create IFC-Hierarchy"))
            {
                // The person's family name is the current user name from System.Environment.
                document.Model.DefaultOwningUser.ThePerson.FamilyName = System.Environment.UserName;

                if (m_etage)
                {
                    object[] keys_trim = new object[0];

                    XbimSite defsite;
                    // Only the first configuration entry decides here. When its type is PROJECT,
                    // its project name plus the looked-up label names the building, and the full
                    // storey tree is built.
                    if (DalreLor.Main.cfgDir(CFG.Path("*IFC_PROJECT*"), ref keys_trim))
                    {
                        string type = "";
                        DalreLor.Main.cfgGet(CFG.Path(CFG.Path("*IFC_PROJECT*"), keys_trim[0], "TYPE"), ref type);
                        if (type == "PROJECT")
                        {
                            string bez = "";
                            DalreLor.Main.cfgGet(CFG.Path(CFG.Path("*IFC_PROJECT*"), keys_trim[0], "LABEL"), ref bez);

                            string pname = "";
                            DalreLor.Main.cfgGet(CFG.Path(CFG.Path("*IFC_PROJECT*"), keys_trim[0], "PROJECT"), ref pname);

                            string country = "";
                            DalreLor.Main.cfgGet("_COUNTRY", ref country);

                            string tt = "";
                            tt = DalreLor.Main.bezGet(bez, country);
                            if (tt.Length < 1)
                                tt = "";
                            pname = pname + " " + tt;

                            string auftrag = "";
                            // The site name comes from a message lookup with a default text.
                            auftrag = DalreLor.Main.msgGet("ATH_BUILD_036", "Aufträge");

                            create_storeys_start(document, auftrag, pname);
                        }

                        
                    }
                    else
                    {
                        // Without configuration entries, a default site and an unnamed building
                        // are created so that elements still have a container.
                        defsite
                                = document.Create.Site("Default", null, XbimElementCompositionEnum.ELEMENT);
                    
                        XbimBuilding building
                                = document.Create.Building("", defsite, XbimElementCompositionEnum.ELEMENT);
                    }
                    // Closing boundary after the last container's positions. GetBuilding needs an
                    // entry above the last index to resolve positions belonging to the last
                    // container.
                    all_start_storey.Add(all_existing_poisitions.Count);
                }
                else 
                {
                    // Storey creation is skipped. The position lists stay empty, so GetBuilding
                    // returns the default building for every element.
                    XbimSite defsite
                                    = document.Create.Site("Default", null, XbimElementCompositionEnum.ELEMENT);
                    XbimBuilding building
                                    = document.Create.Building("", defsite, XbimElementCompositionEnum.ELEMENT);
                }



                ProgressMeter p = new ProgressMeter();
                try
                {
                    
                    #region Get number of objects
                    // GetAllObjectsCount counts the root as well, so the result is at least 1.
                    if (GetAllObjectsCount(Item) > 0)
                    {
                        p.Start(DalreLor.Main.msgGet("IFC_001","Erzeuge IFC- Objekte"));
                        // The limit is the item count minus one. Example: a BUILD root with three
                        // children counts 4, giving limit 3. CreateIFCObject ticks once for each
                        // of the three non-root items, so the meter reaches the limit.
                        p.SetLimit(GetAllObjectsCount(Item) - 1);

                        GenerateIFCObjects(document, Item, p);

                        p.Stop();
                    }
                    #endregion

                    // The temporary dictionaries of IfcTools are cleared once generation is done,
                    // before validation and saving.
                    IfcTools.ResetTempDictionaries();

                    // Only properties are validated before the file is written.
                    document.Validate(ValidationFlags.Properties);
                    p.Start(DalreLor.Main.msgGet("IFC_002","Saving to") + ": " + fileName);
                    document.Save(fileName);
                    
                }
                catch (System.Exception ex)
                {
                    // The message goes to the active document's command line, and the IFC file may
                    // then be missing or incomplete.
                    Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\n" + ex.Message);
                    
                }
                // The solid drawing is written even when the IFC save above has thrown, because
                // the catch reports the exception and execution continues.
                if(m_save_dwg)
                {
                    saveSolids(fileName);
                }
                p.Stop();
            }
                   
        }

        /// <summary>
        /// Counts the item itself plus all its descendants recursively. Example: a root with two
        /// children, one of which has a child of its own, gives 1 + 1 + (1 + 1) = 4.
        /// </summary>
        private int GetAllObjectsCount(ObjectToExport Item)
        {
            int count = 1;
            foreach (ObjectToExport SubItem in Item.m_SubItems )
                count += GetAllObjectsCount(SubItem);

            return count;
        }

        /// <summary>
        /// Finds the spatial container for a position name. An exact match in
        /// all_existing_poisitions is used when present; otherwise the first stored position that
        /// the name starts with is used. The matched index is then mapped to a container through
        /// all_start_storey. With no match, or with a match before the first start index, the
        /// default building is returned.
        /// </summary>
        private XbimSpatialStructureElement GetBuilding(XbimDocument document, string posname)
        {
            XbimSpatialStructureElement res = document.GetDefaultBuilding();
            if(all_existing_poisitions.Contains(posname))
            {
                for (int i = 0; i < all_existing_poisitions.Count; i++)
                {
                    if(all_existing_poisitions[i] == posname)
                    {
                        for (int j = 0; j < all_start_storey.Count; j++)
                        {
                            // The first boundary above i closes the range of storey j - 1 (at j = 0
                            // no storey precedes, and the default building stays). Setting both
                            // loop counters past their ends stops the search at the first hit.
                            if(i < all_start_storey[j])
                            {
                                res = j > 0 ? all_existing_storeys[j-1] : res;
                                j = all_start_storey.Count;
                                i = all_existing_poisitions.Count;
                            }
                        }
                    }
                }
            }
            else 
            {
                for (int i = 0; i < all_existing_poisitions.Count; i++)
                {
                    // IndexOf returning 0 means the stored position stands at the start of the
                    // name, so a stored A1 matches A1-03. The storey walks never store an empty
                    // position, so this cannot match every name.
                    if (posname.IndexOf(all_existing_poisitions[i]) == 0)
                    {
                        for (int j = 0; j < all_start_storey.Count; j++)
                        {
                            if (i < all_start_storey[j])
                            {
                                res = j > 0 ? all_existing_storeys[j - 1] : res;
                                j = all_existing_storeys.Count;
                                i = all_existing_poisitions.Count;
                            }
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Turns one item and its subtree into IFC elements. A BUILD item creates nothing itself
        /// and puts each child into a spatial container. Any other item becomes an element through
        /// CreateIFCObject, and its children become its decomposing parts. For BUILD the result is
        /// null unless a bar assembly was created, in which case it is the last assembly made.
        /// </summary>
        private XbimBuildingElement GenerateIFCObjects(XbimDocument document, ObjectToExport Item, ProgressMeter progressMeter)
        {
  
            XbimBuildingElement res = null;
            //  add sub elements to building element
            if (Item.ObjType == "BUILD")
            {
                // spatial is not reset for each child. A bar without an assembly name goes into
                // whatever container the previous child selected, starting with the default
                // building.
                XbimSpatialStructureElement spatial = document.GetDefaultBuilding();
                foreach (ObjectToExport SubItem in Item.m_SubItems)
                {
                    if(SubItem.ObjType == "BAR")
                    {
                        // Bars sharing an assembly name are collected under one proxy. The first
                        // bar with a given name creates the proxy. Later bars are added to res,
                        // the proxy created most recently in this loop, so the bars of one
                        // assembly must follow each other in m_SubItems.
                        if(SubItem.m_Assembly_Name.Length > 0)
                        {
                            if(!all_exist_assembly_names.Contains(SubItem.m_Assembly_Name))
                            {
                                res = CreateIfcAssembly(document, SubItem, "BARGROUP");
                                all_exist_assembly_names.Add(SubItem.m_Assembly_Name);
                            }
                            
                            res.AddDecomposingElement(GenerateIFCObjects(document, SubItem, progressMeter));
                            
                            // Only the bar marked as last places the finished assembly into the
                            // container found for the assembly name; earlier bars leave it
                            // unplaced.
                            if (SubItem.m_Last_Assembly == 1)
                            {
                                spatial = GetBuilding(document, SubItem.m_Assembly_Name);
                                spatial.AddContainedBuildingElement(res);
                            }
                        } else 
                        {    
                            spatial.AddContainedBuildingElement(GenerateIFCObjects(document, SubItem, progressMeter));
                        }
                    }
                    else
                    {

                        // Non-bar children are placed by their assembly name when they have one,
                        // otherwise by their own name.
                        if (SubItem.m_Assembly_Name.Length > 0)
                        {
                            spatial = GetBuilding(document, SubItem.m_Assembly_Name);
                        }
                        else
                        {
                            spatial = GetBuilding(document, SubItem.Name);
                        }

                        // The child's whole subtree is generated before it is added to the
                        // container.
                        spatial.AddContainedBuildingElement(GenerateIFCObjects(document, SubItem, progressMeter));
                    }
                }
            }
            else
            {
                // create IFC object
                res = CreateIFCObject(document, Item, progressMeter);

                //  add sub elements to building element
                foreach (ObjectToExport SubItem in Item.m_SubItems)
                    res.AddDecomposingElement(GenerateIFCObjects(document, SubItem, progressMeter));
            }
            return res;
        }

        /// <summary>
        /// Creates the IFC element for one non-root item according to its type code and ticks the
        /// progress meter once. PANEL, BAR, SOLID, ESHEET, EXTR and DIN items get geometry through
        /// CreateBuildingElement. FRONT, ELEM, LOGI_ELEM and GROUP items are placed at the origin
        /// without geometry. An unknown code throws, which ends generation in SaveFile's catch.
        /// </summary>
        private XbimBuildingElement CreateIFCObject(XbimDocument document, ObjectToExport Item, ProgressMeter progressMeter)
        {
            XbimBuildingElement res = null;

            switch (Item.ObjType)
            {
                case "PANEL":
                    // With m_position set, the item name names the plate type, and an empty name
                    // falls back to the curtain panel type.
                    if(m_position)
                    {
                        if (Item.Name.Length > 0)
                        {
                            res = document.Create.Plate(document.Create.PlateTypeGetOrCreate(
                            Item.Name, "", XbimPlateTypeEnum.NOTDEFINED));
                        }
                        else
                        {
                            res = document.Create.Plate(document.Create.PlateTypeGetOrCreate(
                            "ATH_PANEL_TYPE", "", XbimPlateTypeEnum.CURTAIN_PANEL));
                        }
                    } else
                    {
                        res = document.Create.Plate(document.Create.PlateTypeGetOrCreate(
                        "ATH_PANEL_TYPE", "", XbimPlateTypeEnum.CURTAIN_PANEL));
                    }
                    CreateBuildingElement(Item, document, res);
                    break;
                case "BAR":
                    // Members follow the same naming rule as plates, with a fixed fallback type
                    // name.
                    if (m_position)
                    {
                        if (Item.Name.Length > 0)
                        {
                            res = document.Create.Member(document.Create.MemberTypeGetOrCreate(Item.Name));
                        }
                        else
                        {
                            res = document.Create.Member(document.Create.MemberTypeGetOrCreate("ATH_BAR_TYPE"));
                        }
                    }
                    else
                    {
                        res = document.Create.Member(document.Create.MemberTypeGetOrCreate("ATH_BAR_TYPE"));
                    } 
                    
                    CreateBuildingElement(Item, document, res);
                    break;
                case "FRONT":
                    res = CreateIfcFront(document, Item);
                    break;
                case "ELEM":
                    res = CreateIfcAthenaElement(document, Item);
                    break;
                case "LOGI_ELEM":
                    res = CreateIfcLogikalElement(document, Item);
                    break;
                case "GROUP":
                    res = CreateIfcGroup(document, Item);
                    break;
                // The assembly kinds first name the proxy after the assembly name. The InitItem
                // call inside CreateBuildingElement then sets the name back to the item name.
                case "SOLID":
                    res = CreateIfcAssembly(document, Item, "SOLID");
                    CreateBuildingElement(Item, document, res);
                    break;
                case "ESHEET":
                    res = CreateIfcAssembly(document, Item, "ESHEET");
                    CreateBuildingElement(Item, document, res);
                    break;

                case "EXTR":
                    res = CreateIfcAssembly(document, Item, "EXTRUDE");
                    CreateBuildingElement(Item, document, res);
                    break;
                case "DIN":
                    res = CreateIfcAssembly(document, Item, "DIN");
                    CreateBuildingElement(Item, document, res);
                    break;

                default:
                    throw new System.Exception("CreateIFCObject: unknown object type");
            }
            progressMeter.MeterProgress();
            return res;
        }

        /// <summary>
        /// Copies the item name, and each attribute as a string property, into one property set
        /// with a fixed name. A second call writes the same values again.
        /// </summary>
        private void InitItem(XbimBuildingElement res, ObjectToExport Item)
        {
            res.Name = Item.Name;
            foreach (var kvPair in Item.Attributes)
            {
                res.SingleProperties.SetProperty_string("ATHENA", kvPair.Key, kvPair.Value);
            }
        }

        /// <summary>
        /// Proxy for LOGI_ELEM items, placed at the origin without geometry. Its type is named
        /// after the item, or after a fixed name when the item name is empty.
        /// </summary>
        private XbimBuildingElementProxy CreateIfcLogikalElement(XbimDocument document, ObjectToExport Item)
        {
            XbimBuildingElementProxy res;
            if (m_position)
            {
                if (Item.Name.Length > 0)
                {
                    res = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate(Item.Name));
                }
                else
                {
                    res = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate("Logikal"));
                }
            } else
            {
                res = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate("Logikal"));
            }
            res.SetLocalPlacement(document.Create.LocalPlacement(0, 0, 0));
            res.IfcBuildingElement.ObjectType = "XbimBuildingElementProxy";
            res.IfcBuildingElement.Tag = "Logikal-Element";
            InitItem(res, Item);
            return res;
        }

        /// <summary>
        /// Proxy for GROUP items, built in the same way as the LOGI_ELEM proxy but with its own
        /// fallback type name and tag.
        /// </summary>
        private XbimBuildingElementProxy CreateIfcGroup(XbimDocument document, ObjectToExport Item)
        {
            XbimBuildingElementProxy res;
            if (m_position)
            {
                if (Item.Name.Length > 0)
                {
                    res = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate(Item.Name));
                }
                else
                {
                    res = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate("Group"));
                }
            } else
            {
                res = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate("Group"));
            }
            res.SetLocalPlacement(document.Create.LocalPlacement(0, 0, 0));
            res.IfcBuildingElement.ObjectType = "XbimBuildingElementProxy";
            res.IfcBuildingElement.Tag = "Group-Element";
            InitItem(res, Item);
            return res;
        }

        /// <summary>
        /// Proxy used for bar assemblies and for the SOLID, ESHEET, EXTR and DIN kinds. The type
        /// name prefers the assembly name, then the item name, then typename. Tag and Name are both
        /// set to the assembly name, so for an item without an assembly name both end up empty.
        /// </summary>
        private XbimBuildingElementProxy CreateIfcAssembly(XbimDocument document, ObjectToExport Item, string typename)
        {
            XbimBuildingElementProxy res;
            if (m_position)
            {
                if (Item.m_Assembly_Name.Length > 0)
                {
                    string tt = DalreLor.Main.bezGet(Item.m_Label, m_country);
                    res = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate(Item.m_Assembly_Name));
                }
                else if (Item.Name.Length > 0)
                {
                    string tt = DalreLor.Main.bezGet(Item.m_Label, m_country);
                    res = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate(Item.Name));
                }
                else
                {
                    res = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate(typename));
                }
            } else
            {
                res = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate(typename));
            }
            res.SetLocalPlacement(document.Create.LocalPlacement(0, 0, 0));
            res.IfcBuildingElement.ObjectType = "XbimBuildingElementProxy";


            res.IfcBuildingElement.Tag = Item.m_Assembly_Name;
            InitItem(res, Item);
            // This must follow InitItem; otherwise the item name would remain as the element name.
            res.Name = Item.m_Assembly_Name;
            return res;
        }

        /// <summary>
        /// Window for ELEM items, typed by a window style named after the item or a fixed fallback,
        /// and placed at the origin without geometry.
        /// </summary>
        private XbimWindow CreateIfcAthenaElement(XbimDocument document, ObjectToExport Item)
        {
            XbimWindow res;
            if (m_position)
            {
                if (Item.Name.Length > 0)
                {
                    res = document.Create.Window(document.Create.WindowStyleGetOrCreate(
                        Item.Name,
                        "ELEM",
                        XbimWindowStyleConstructionEnum.NOTDEFINED,
                        XbimWindowStyleOperationEnum.NOTDEFINED));
                }
                else
                {
                    res = document.Create.Window(document.Create.WindowStyleGetOrCreate(
                        "ATHENA",
                        "ELEM",
                        XbimWindowStyleConstructionEnum.NOTDEFINED,
                        XbimWindowStyleOperationEnum.NOTDEFINED));
                }
            }
            else
            {
                res = document.Create.Window(document.Create.WindowStyleGetOrCreate(
                        "ATHENA",
                        "ELEM",
                        XbimWindowStyleConstructionEnum.NOTDEFINED,
                        XbimWindowStyleOperationEnum.NOTDEFINED));
            }

            res.SetLocalPlacement(document.Create.LocalPlacement(0, 0, 0));
            res.IfcBuildingElement.ObjectType = "ifcWinfow";
            res.IfcBuildingElement.Tag = "";
            InitItem(res, Item);
            return res;
        }

        /// <summary>
        /// Curtain wall for FRONT items, typed after the item name or a fixed fallback, and placed
        /// at the origin without geometry.
        /// </summary>
        private XbimCurtainWall CreateIfcFront(XbimDocument document, ObjectToExport Item)
        {
            XbimCurtainWall res;

            if (m_position)
            {
                if (Item.Name.Length > 0)
                {
                    res = document.Create.CurtainWall(document.Create.CurtainWallTypeGetOrCreate(Item.Name));
                }
                else
                {
                    res = document.Create.CurtainWall(document.Create.CurtainWallTypeGetOrCreate("ATHENA"));
                }
            } else
            {
                res = document.Create.CurtainWall(document.Create.CurtainWallTypeGetOrCreate("ATHENA"));
            }
            res.SetLocalPlacement(document.Create.LocalPlacement(0, 0, 0));
            res.IfcBuildingElement.ObjectType = "ifcCurtainWall";
            res.IfcBuildingElement.Tag = "";
            InitItem(res, Item);
            return res;
        }

        /// <summary>
        /// Attaches a Body shape to an element. The placement stays at the origin because the
        /// vertices were already transformed by the item matrix. Each call creates its own
        /// representation context and subcontext instead of reusing one. It also runs InitItem
        /// again and always returns true.
        /// </summary>
        private bool CreateBuildingElement(ObjectToExport objToExport, XbimDocument document, XbimBuildingElement ifcBuildElem)
        {
            ifcBuildElem.SetLocalPlacement(document.Create.LocalPlacement(0, 0, 0));
            IfcProductDefinitionShape productDefinitionShape = document.Model.New<IfcProductDefinitionShape>();
            IfcShapeRepresentation shapeRepresentation = CreateShapeRepresentation(objToExport, document);

            IfcCartesianPoint origin = document.Model.New<IfcCartesianPoint>(
            pt =>
            {
                pt.SetXYZ(0, 0, 0);
            });
            //The Axis-Placement3D is used to position the Object
            IfcAxis2Placement3D axis2P3D = document.Model.New<IfcAxis2Placement3D>(
                axis =>
                {
                    axis.Location = origin;
                }
                );
            //2. inform the Subcontext that this geometry is a body
            IfcGeometricRepresentationContext context = document.Model.New<IfcGeometricRepresentationContext>();
            context.ContextType = "Model";
            context.ContextIdentifier = "Body";
            context.CoordinateSpaceDimension = 3;
            // Precision of 0.00001 in model units; the double cast selects the IfcReal conversion.
            context.Precision = (IfcReal)(double)0.00001;
            context.WorldCoordinateSystem = axis2P3D;

            //3. define the subcontext, which works as the context
            IfcGeometricRepresentationSubContext subContext = document.Model.New<IfcGeometricRepresentationSubContext>();
            subContext.ParentContext = context;
            subContext.TargetView = IfcGeometricProjectionEnum.MODEL_VIEW;

            //4. inform the shapeRepresentation which context you use
            shapeRepresentation.ContextOfItems = subContext;


            // The shape is linked to the element only after its context has been set.
            productDefinitionShape.Representations.Add_Reversible(shapeRepresentation);
            ifcBuildElem.IfcBuildingElement.Representation = productDefinitionShape;

            InitItem(ifcBuildElem, objToExport);

            return true;
        }

        /// <summary>
        /// Builds one Body representation of type Brep, with one faceted brep for each color and
        /// solid pair. A solid's faces are read as nested arrays: the outer array holds faces, each
        /// face holds loops, and each loop holds vertices. The first loop of a face becomes its
        /// outer bound and every later loop becomes an inner bound. Example: a face with a rim and
        /// one hole gives an IfcFace with one outer and one inner bound.
        /// </summary>
        private IfcShapeRepresentation CreateShapeRepresentation(ObjectToExport objToExport, XbimDocument document)
        {

            IfcShapeRepresentation shapeRepresentation = document.Model.New<IfcShapeRepresentation>();
            shapeRepresentation.RepresentationIdentifier = "Body";
            shapeRepresentation.RepresentationType = "Brep";

            foreach (KeyValuePair<DalreLor.Color, DalreLor.Ename> existsVertex2Array in objToExport.SolidAndColorIndexList)
            {
                IfcFacetedBrep facetedBrep = document.Model.New<IfcFacetedBrep>();
                IfcClosedShell closedShell = document.Model.New<IfcClosedShell>();
                facetedBrep.Outer = closedShell;

                DalreLor.Vertex3Array myVertex3Array = DalreLor.Main.GetObjSolidsByEname(existsVertex2Array.Value);
                for (int ijk = 0; ijk < myVertex3Array.len(); ijk++)
                {
                    DalreLor.Vertex2Array myVertex2Array = myVertex3Array.getVertex2Array(ijk);
                    int vertex2Size = myVertex2Array.len();
                    IfcFace ifcFace = null;
                    // A face with no loops produces no IfcFace, because the face is only created
                    // when z = 0.
                    for (int z = 0; z < vertex2Size; z++)
                    {
                        DalreLor.VertexArray vertexArray = myVertex2Array.getVertexArray(z);

                        //IfcFaceOuterBound.Bound = outer-loop
                        //IfcFaceBound.Bound = inner-loops
                        IfcFaceOuterBound ifcFaceOuterBound = null;
                        IfcFaceBound ifcFaceBound = null;
                        // At z = 0 the face and its outer bound are created. ifcFace then stays
                        // set for the inner bounds of the same face.
                        if (z == 0)
                        {
                            ifcFace = document.Model.New<IfcFace>();
                            closedShell.CfsFaces.Add_Reversible(ifcFace);
                            ifcFaceOuterBound = document.Model.New<IfcFaceOuterBound>();
                            ifcFace.Bounds.Add_Reversible(ifcFaceOuterBound);
                            ifcFaceOuterBound.Orientation = true;
                        }
                        else
                        {
                            ifcFaceBound = document.Model.New<IfcFaceBound>();
                            ifcFace.Bounds.Add_Reversible(ifcFaceBound);
                            ifcFaceBound.Orientation = true;
                        }

                        IfcPolyLoop ifcPolyLoop = document.Model.New<IfcPolyLoop>();

                        if (z == 0)
                        {
                            ifcFaceOuterBound.Bound = ifcPolyLoop;
                        }
                        else
                        {
                            ifcFaceBound.Bound = ifcPolyLoop;
                        }

                        for (int l1 = 0; l1 < vertexArray.len(); l1++)
                        {
                            DalreLor.Vertex vertex = vertexArray.getVertex(l1);
                            // Each vertex is moved by the item matrix before conversion, so the
                            // written coordinates share one world frame.
                            vertex.transformBy(objToExport.Matrix);
                            var point = IfcTools.GetCartesianPoint(document, vertex.p1);
                            ifcPolyLoop.Polygon.Add_Reversible(point);
                        }
                    }
                }

                // Every brep gets its own styled item; only the style assignment comes from the
                // cache.
                SetStyledItem(existsVertex2Array.Key, document, facetedBrep, objToExport.m_transparenz);
                shapeRepresentation.Items.Add_Reversible(facetedBrep);
            }
            IfcTools.ResetTempDictionaries();

            return shapeRepresentation;
        }

        /// <summary>
        /// Variant that puts the faces of all pairs into one closed shell of a single brep. Each
        /// pair still calls SetStyledItem on that same brep, so the brep receives one styled item
        /// per pair.
        /// </summary>
        private IfcFacetedBrep CreateFacetedBrep_2(ObjectToExport objToExport, XbimDocument document)
        {
            IfcFacetedBrep facetedBrep = document.Model.New<IfcFacetedBrep>();
            IfcClosedShell closedShell = document.Model.New<IfcClosedShell>();
            facetedBrep.Outer = closedShell;

            foreach (KeyValuePair<DalreLor.Color, DalreLor.Ename> existsVertex2Array in objToExport.SolidAndColorIndexList)
            {
                DalreLor.Vertex3Array myVertex3Array = DalreLor.Main.GetObjSolidsByEname(existsVertex2Array.Value);
                for (int ijk = 0; ijk < myVertex3Array.len(); ijk++)
                {
                    DalreLor.Vertex2Array myVertex2Array = myVertex3Array.getVertex2Array(ijk);
                    int vertex2Size = myVertex2Array.len();
                    IfcFace ifcFace = null;
                    for (int z = 0; z < vertex2Size; z++)
                    {
                        DalreLor.VertexArray vertexArray = myVertex2Array.getVertexArray(z);

                        //IfcFaceOuterBound.Bound = outer-loop
                        //IfcFaceBound.Bound = inner-loops
                        IfcFaceOuterBound ifcFaceOuterBound = null;
                        IfcFaceBound ifcFaceBound = null;
                        if (z == 0)
                        {
                            ifcFace = document.Model.New<IfcFace>();
                            closedShell.CfsFaces.Add_Reversible(ifcFace);
                            ifcFaceOuterBound = document.Model.New<IfcFaceOuterBound>();
                            ifcFace.Bounds.Add_Reversible(ifcFaceOuterBound);
                            ifcFaceOuterBound.Orientation = true;
                        }
                        else
                        {
                            ifcFaceBound = document.Model.New<IfcFaceBound>();
                            ifcFace.Bounds.Add_Reversible(ifcFaceBound);
                            ifcFaceBound.Orientation = true;
                        }

                        IfcPolyLoop ifcPolyLoop = document.Model.New<IfcPolyLoop>();

                        if (z == 0)
                        {
                            ifcFaceOuterBound.Bound = ifcPolyLoop;
                        }
                        else
                        {
                            ifcFaceBound.Bound = ifcPolyLoop;
                        }

                        for (int l1 = 0; l1 < vertexArray.len(); l1++)
                        {
                            DalreLor.Vertex vertex = vertexArray.getVertex(l1);
                            vertex.transformBy(objToExport.Matrix);
                            var point = IfcTools.GetCartesianPoint(document, vertex.p1);
                            ifcPolyLoop.Polygon.Add_Reversible(point);
                        }
                    }
                }
                SetStyledItem(existsVertex2Array.Key, document, facetedBrep, objToExport.m_transparenz);
            }
            return facetedBrep;
        }

        /// <summary>
        /// Attaches a surface style to a representation item, building the style only on the first
        /// use of a color and transparency pair. Key example: color index 3 with transparency 0.4
        /// gives 3 * 100 + 40 = 340. Convert.ToInt32 rounds to the nearest integer, and exact
        /// halves go to the even value.
        /// </summary>
        private void SetStyledItem(DalreLor.Color bravatecColor, XbimDocument document, IfcRepresentationItem repItem, double transparenz)
        {
            IfcPresentationStyleAssignment ifcPresentationStyleAssignment = null;
            int ntransparen = Convert.ToInt32(transparenz * 100);
            int i = bravatecColor.colorIndex() * 100 + ntransparen;
            if(_ifcColorStyleInstances.ContainsKey(i))
            {
                ifcPresentationStyleAssignment = _ifcColorStyleInstances[i];
            }
            else 
            {
                IfcColourRgb ifcColourRgb = document.Model.New<IfcColourRgb>();
                IfcTools.ToIfcColor(bravatecColor, ref ifcColourRgb);

                IfcSurfaceStyleRendering ifcSurfaceStyleRendering = document.Model.New<IfcSurfaceStyleRendering>();
                ifcSurfaceStyleRendering.SurfaceColour = ifcColourRgb;
                // The rendering stores the transparency unscaled, while the cache key uses
                // hundredths.
                ifcSurfaceStyleRendering.Transparency = transparenz;

                IfcSurfaceStyle ifcSurfaceStyle = document.Model.New<IfcSurfaceStyle>();

                ifcSurfaceStyle.Styles.Add_Reversible(ifcSurfaceStyleRendering);

                ifcPresentationStyleAssignment = document.Model.New<IfcPresentationStyleAssignment>();
                ifcPresentationStyleAssignment.Styles.Add_Reversible(ifcSurfaceStyle);

                _ifcColorStyleInstances.Add(i, ifcPresentationStyleAssignment);
            }

            // A new styled item is created on every call, even on a cache hit; only the style
            // assignment is shared.
            IfcStyledItem ifcStyledItem = document.Model.New<IfcStyledItem>();
            ifcStyledItem.Item = repItem;
            ifcStyledItem.Styles.Add_Reversible(ifcPresentationStyleAssignment);
        }



        /// <summary>
        /// Writes the collected entities as 3D solids into a new drawing next to the IFC file. The
        /// name is fileName up to its last dot plus _solid.dwg, so model.ifc gives model_solid.dwg.
        /// fileName must contain a dot, since a missing one makes Substring throw. Units and
        /// measurement system are copied from the current working database.
        /// </summary>
        private void saveSolids(string fileName)
        {
            string dwgName;

            int ij = fileName.LastIndexOf(".");
            dwgName = fileName.Substring(0, ij);
            dwgName += "_solid.dwg";

            Database oldDB;
	        oldDB = HostApplicationServices.WorkingDatabase;

            Database myDatabase;
	        // A new database built with default drawing contents.
	        myDatabase = new Database(true, false);

            // The working database is switched so that new entities take their defaults from the
            // target database. It is set back to the previous database at the end, also when a
            // throw happens in between.
            HostApplicationServices.WorkingDatabase = myDatabase;
            try
            {

            Document doc
                = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            myDatabase.Insunits = oldDB.Insunits;
            myDatabase.Measurement = oldDB.Measurement;


            // The active document stays locked while the transaction runs.
            using (DocumentLock acLckDoc = doc.LockDocument())
            {
                using (Transaction myT = myDatabase.TransactionManager.StartTransaction())
                {
                    BlockTable myBT
                        = (BlockTable)myT.GetObject(myDatabase.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord myBTR
                        = (BlockTableRecord)myT.GetObject(myBT[BlockTableRecord.ModelSpace], OpenMode.ForWrite);

                    for (int i = 0; i < all_vorhandenen_solids.Count; i++)
                    {
                        Solid3d solid3d = all_vorhandenen_solids[i] as Solid3d;

                        if (solid3d != null)
                        {
                            // Uniting an empty new solid with the source copies its shape into a
                            // fresh object that can be added to the new database. The source's
                            // color index is carried over.
                            Solid3d sevlist = new Solid3d();
                            sevlist.BooleanOperation(BooleanOperationType.BoolUnite, solid3d);
                            sevlist.SetDatabaseDefaults(myDatabase);
                            sevlist.ColorIndex = (all_vorhandenen_solids[i].ColorIndex);
                            myBTR.AppendEntity(sevlist);
                            myT.AddNewlyCreatedDBObject(sevlist, true);
                        }
                        else
                        {
                            // An entity that is not a solid is exploded, and only its solid pieces
                            // are copied, each colored like the parent entity. All other pieces
                            // are dropped.
                            DBObjectCollection MkObjCol = new DBObjectCollection();
                            all_vorhandenen_solids[i].Explode(MkObjCol);

                            foreach (DBObject obj in MkObjCol)
                            {
                                Entity ent = obj as Entity;
                                if (ent != null)
                                {
                                    solid3d = ent as Solid3d;
                                    if (solid3d != null)
                                    {
                                        Solid3d sevlist = new Solid3d();
                                        sevlist.BooleanOperation(BooleanOperationType.BoolUnite, solid3d);
                                        sevlist.SetDatabaseDefaults(myDatabase);
                                        sevlist.ColorIndex = (all_vorhandenen_solids[i].ColorIndex);
                                        myBTR.AppendEntity(sevlist);
                                        myT.AddNewlyCreatedDBObject(sevlist, true);
                                    }
                                }
                            }
                            // Exploded pieces do not belong to any database, so they are disposed
                            // here once they have been copied.
                            foreach (DBObject obj in MkObjCol)
                                obj.Dispose();
                        }
                    }

                    myT.Commit();
                }
            }

            // Saved in the current DWG format after the transaction has committed.
            myDatabase.SaveAs(dwgName, DwgVersion.Current);
            }
            finally
            {
                // The new database is released on both the success and the failure path.
                HostApplicationServices.WorkingDatabase = oldDB;
                myDatabase.Dispose();
            }
        }
    }
}
