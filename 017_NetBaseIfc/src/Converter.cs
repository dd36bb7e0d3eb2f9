/*
 * Converts a tree of ObjectToExport items into an IFC model with the Xbim library, saves it, and
 * can also copy the collected AutoCAD solids into a separate DWG file. SaveFile drives the export:
 * it sets up owner history, builds a site, building and storey hierarchy from the configuration
 * entries under "*IFC_PROJECT*", then walks the item tree through GenerateIFCObjects, which picks
 * an IFC entity per item type and attaches faceted-brep geometry with colored styles. Items reach
 * their storeys through three parallel lists filled while the hierarchy is read: spatial elements,
 * position strings, and the position count at which each element was registered. These lists, the
 * assembly-name list and the style cache live on the Converter instance and only grow, so the
 * hierarchy has to be built before items are generated.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Xbim.Ifc;
using Xbim.DOM;
using Xbim.Ifc.Kernel;
using Xbim.Ifc.ProductExtension;
using Xbim.Ifc.SharedBldgElements;
using Xbim.Ifc.PresentationAppearanceResource;
using Xbim.Ifc.SelectTypes;
using Xbim.Ifc.PresentationResource;
using Xbim.Ifc.RepresentationResource;
using Xbim.Ifc.GeometryResource;
using Xbim.Ifc.TopologyResource;
using Xbim.Ifc.MeasureResource;
using Xbim.Ifc.GeometricModelResource;
using Xbim.XbimExtensions;
using Xbim.XbimExtensions.Interfaces;
using Xbim.Ifc.UnitResource;
using Xbim.Ifc.ActorResource;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;

using DalreLor;
using System.Globalization;

namespace NetBase.Ifc
{
    /// <summary>
    /// Holds the export state (storey and position lists, assembly names, style cache, DWG flag)
    /// and turns an ObjectToExport tree into an IFC file plus an optional DWG copy of the solids.
    /// </summary>
    class Converter
    {
        /// <summary>
        /// Node of the export tree: a name, a type code, string attributes, a transform matrix and
        /// the solid references with colors that make up its geometry. Children in m_SubItems
        /// become contained or decomposing elements, depending on the parent's type.
        /// </summary>
        public class ObjectToExport
        {
            /// <summary>
            /// Used as the element name and, when non-empty, as the type name that groups elements;
            /// for non-BAR children of a "BUILD" root without an assembly name it is also the
            /// position looked up to find the storey.
            /// </summary>
            public string Name;
            /// <summary>
            /// Selects the IFC entity in CreateIFCObject; "BUILD" marks the root whose children are
            /// spread over storeys, and any code CreateIFCObject does not know makes it throw.
            /// </summary>
            public string ObjType;
            /// <summary>
            /// Each pair becomes a string property on the element through InitItem; it must not be
            /// null, because InitItem enumerates it.
            /// </summary>
            public Dictionary<string, string> Attributes;
            /// <summary>
            /// Applied to every vertex before it is written, so the exported geometry is already in
            /// the coordinates this matrix maps to.
            /// </summary>
            public Matrix3d Matrix;
            /// <summary>
            /// One entry per solid: the entity name is resolved to faces through
            /// Main.GetObjSolidsByEname, and the color selects the surface style.
            /// </summary>
            public List<KeyValuePair<Color, Ename>> SolidAndColorIndexList;
            internal List<ObjectToExport> m_SubItems = new List<ObjectToExport>();
            /// <summary>
            /// Transparency handed to SetStyledItem; 0 is opaque in IFC, and the value is scaled by
            /// 100 for the style cache key.
            /// </summary>
            public double m_transparenz;
            /// <summary>
            /// When non-empty, BAR children of the root sharing this name are grouped under one
            /// assembly proxy, and the name drives the storey lookup and sets the assembly's Tag.
            /// </summary>
            public string m_Assembly_Name;
            /// <summary>
            /// A value of 1 marks the BAR that closes its assembly; only then is the assembly
            /// placed into a storey.
            /// </summary>
            public int m_Last_Assembly;
            /// <summary>
            /// Label handed to Main.bezGet together with the country in CreateIfcAssembly.
            /// </summary>
            public string m_Label;

            /// <summary>
            /// Stores the given references as they are, so the caller's dictionary and list are
            /// shared rather than copied; starts with zero transparency, no assembly name and an
            /// empty label.
            /// </summary>
            public ObjectToExport(string objName,
                string objType,
                Dictionary<string, string> attributes,
                List<KeyValuePair<Color, Ename>> solidsAndColors,
                Matrix3d matrix)
            {
                ObjType = objType;
                Attributes = attributes;
                SolidAndColorIndexList = solidsAndColors;
                Name = objName;
                Matrix = matrix;
                m_transparenz = 0;
                m_Assembly_Name = "";
                m_Last_Assembly = 0;
                m_Label = "";
            }

            /// <summary>
            /// Appends a child; a null child throws instead of being stored, so the generation code
            /// can walk m_SubItems without null checks.
            /// </summary>
            public void AddSubItem(ObjectToExport SubItem)
            {
                if (SubItem == null)
                {
                    throw new System.Exception("ObjectToExport: Empty SubItem");
                }
                else
                {
                    m_SubItems.Add(SubItem);
                }
            }
        }




        #region Konstruktoren

        /// <summary>
        /// Der Konstruktor merkt sich die Parameter
        /// </summary>
        public Converter(Boolean aSaveDWG)
        {
            // Whether SaveFile also writes the collected solids to a DWG file next to the IFC
            // file.
            m_save_dwg = aSaveDWG;
        }


        #endregion
        #region Öffentliche Hilfsmethoden






        #endregion

        #region Methode "SaveFile"

        private bool m_save_dwg;
        /// <summary>
        /// Entities copied by saveSolids: Solid3d entries are copied directly, anything else is
        /// exploded and its Solid3d pieces copied.
        /// </summary>
        public List<Entity> all_vorhandenen_solids = new List<Entity>();
        public List<Entity> all_vorhandenen_solids_exploded = new List<Entity>();
        /// <summary>
        /// Spatial elements in registration order; GetBuilding returns entry j-1 for a position
        /// whose index first falls below all_start_storey[j].
        /// </summary>
        public List<XbimSpatialStructureElement> all_existing_storeys = new List<XbimSpatialStructureElement>();
        /// <summary>
        /// Position strings from non-project configuration entries, in reading order; the index of
        /// a position decides its storey.
        /// </summary>
        public List<string> all_existing_poisitions = new List<string>();
        /// <summary>
        /// For each registered element, the number of positions read before it, so positions from
        /// all_start_storey[j-1] up to but excluding all_start_storey[j] belong to element j-1.
        /// SaveFile adds one closing entry after the hierarchy is read, so the last range ends at
        /// the total count.
        /// </summary>
        public List<int> all_start_storey = new List<int>();
        /// <summary>
        /// Assembly names that already have a proxy; a later BAR with a listed name joins the
        /// current assembly instead of creating a new one.
        /// </summary>
        public List<string> all_exist_assembly_names = new List<string>();
        public List<IfcElementAssembly> all_exist_ifcassemblies = new List<IfcElementAssembly>();
        /// <summary>
        /// Selects whether SaveFile builds the hierarchy from the configuration or only creates a
        /// default site and building.
        /// </summary>
        private bool m_etage = true;
        /// <summary>
        /// Set while create_storeys descends from a level's first project entry, so every nested
        /// project entry becomes its own storey regardless of its index.
        /// </summary>
        private bool m_is_storey_rek = false;
        /// <summary>
        /// Country read from "_COUNTRY" in create_storeys and passed to Main.bezGet for labels in
        /// CreateIfcAssembly.
        /// </summary>
        private string m_country = String.Empty;
        /// <summary>
        /// When true, element and type names come from item names; otherwise fixed default type
        /// names are used.
        /// </summary>
        private bool m_position = true;

        /// <summary>
        /// Recursive reader that turns every entry of type "PROJECT" under path into a storey below
        /// building, named "name1" when its project name is empty, and descends into it; any other
        /// entry with a non-empty "CPOS" value adds a position. Each storey records the position
        /// count before its children are read, so positions found inside it fall into its range.
        /// </summary>
        internal void create_storeys_old(XbimDocument document, object[] path, object[] kLst_oo, XbimSpatialStructureElement building)
        {
            // Filled by Main.cfgDir with the entries under path; when that call returns false the
            // whole level is skipped.
            object[] kLst = new object[0];
            if (Main.cfgDir(CFG.Path(path), ref kLst))
            {
                for (int i = 0; i < kLst.Length; i++)
                {
                    string szType = "";
                    Main.cfgGet(CFG.Path(path, kLst[i], "TYPE"), ref szType);
                    if (szType == "PROJECT")
                    {
                        string szProject = "";
                        Main.cfgGet(CFG.Path(path, kLst[i], "PROJECT"), ref szProject);
                        XbimBuildingStorey storey1;
                        if (szProject.Length < 1) 
                            storey1 = document.Create.Storey("name1", building);
                        else
                            storey1 = document.Create.Storey(szProject, building);
                        all_existing_storeys.Add(storey1);
                        all_start_storey.Add(all_existing_poisitions.Count);
                        object[] kLst_o = new object[] { };
                        // Descending before the remaining siblings are read means positions that
                        // follow this storey at the current level also land in its range, since a
                        // range only ends when the next storey registers.
                        create_storeys_old(document, CFG.Path(path, kLst[i]), kLst_o, storey1);
                    }
                    else
                    {
                        string szPos = "";
                        Main.cfgGet(CFG.Path(path, kLst[i], "CPOS"), ref szPos);
                        if (szPos.Length > 0)
                        {
                            all_existing_poisitions.Add(szPos);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Creates a site named auftrag holding a building named project_name, then reads the
        /// hierarchy with create_storeys_old. The building itself is not registered, so only
        /// positions read before the first storey resolve to the default building in GetBuilding.
        /// </summary>
        internal void create_storeys_old_start(XbimDocument document, string auftrag, string project_name)
        {
            XbimSite site1 = document.Create.Site(auftrag);
            XbimBuilding building1 = document.Create.Building(project_name, site1);

            object[] kLst_o = new object[] { };
            Main.cfgGet(CFG.Path("*IFC_PROJECT*"));
            if (Main.cfgDir(CFG.Path("*IFC_PROJECT*"), ref kLst_o))
            {
                create_storeys_old(document, CFG.Path("*IFC_PROJECT*"), kLst_o, building1);
            }
            // Closing entry so that the last storey's position range ends at the total count.
            all_start_storey.Add(all_existing_poisitions.Count);
        }
        /// <summary>
        /// Same setup as create_storeys_old_start, but reads the hierarchy with create_storeys and
        /// afterwards registers the building itself as the last spatial element.
        /// </summary>
        internal void create_storeys_start(XbimDocument document, string auftrag, string project_name)
        {
            XbimSite site1 = document.Create.Site(auftrag);
            XbimBuilding building1 = document.Create.Building(project_name, site1);

            object[] kLst_o = new object[] { };
            Main.cfgGet(CFG.Path("*IFC_PROJECT*"));
            if (Main.cfgDir(CFG.Path("*IFC_PROJECT*"), ref kLst_o))
            {
                create_storeys(document, CFG.Path("*IFC_PROJECT*"), kLst_o, building1);
            }
            // The building gets an empty range here, because its start equals the count of all
            // positions; the closing entry SaveFile adds later leaves all_start_storey one entry
            // longer than all_existing_storeys.
            all_existing_storeys.Add(building1);
            all_start_storey.Add(all_existing_poisitions.Count);
        }

        /// <summary>
        /// Walks the entries under path: entries of type "PROJECT" become storeys, their name
        /// extended by the localized label when one is set, and other entries contribute their
        /// "CPOS" position. Outside the recursive mode, a level's first project entry (i == 0)
        /// creates no storey: the parent is registered again and the descent runs with
        /// m_is_storey_rek set. Entries with an empty project name become "Storey i" only when i
        /// &gt; 0 and are not descended into.
        /// </summary>
        internal void create_storeys(XbimDocument document, object[] path, object[] kLst_oo, XbimSpatialStructureElement building)
        {
            object[] kLst = new object[0];
            // The country is re-read on each call and kept in m_country for later use by
            // CreateIfcAssembly.
            string szCountryName = "";
            Main.cfgGet("_COUNTRY", ref szCountryName);
            m_country = szCountryName;
            if (Main.cfgDir(CFG.Path(path), ref kLst))
            {
                for (int i = 0; i < kLst.Length; i++)
                {
                    string szType = "";
                    Main.cfgGet(CFG.Path(path, kLst[i], "TYPE"), ref szType);
                    if (szType == "PROJECT")
                    {
                        string szProject = "";
                        Main.cfgGet(CFG.Path(path, kLst[i], "PROJECT"), ref szProject);
                        string szLabel = "";
                        Main.cfgGet(CFG.Path(path, kLst[i], "LABEL"), ref szLabel);
                        XbimBuildingStorey storey1;
                        if (szProject.Length < 1)
                        {
                            // Example: the third entry (i = 2) with no project name becomes
                            // "Storey 2", and its own children are not read.
                            string szStorey = "Storey " + i.ToString();
                            if (i > 0)
                            {
                                storey1 = document.Create.Storey(szStorey, building);
                                all_existing_storeys.Add(storey1);
                                all_start_storey.Add(all_existing_poisitions.Count);

                            }
                        }
                        else
                        {
                            // With a label, the name becomes the project name, a space and the
                            // text Main.bezGet returns for the label and country.
                            if (szLabel.Length > 0)
                            {
                                string sz_bez = "";
                                sz_bez = Main.bezGet(szLabel, szCountryName);
                                szProject = szProject + " " + sz_bez;
                            }
                            // Inside a descent started from a level's first entry, every project
                            // entry becomes a storey and is descended into, including one at index
                            // 0.
                            if (m_is_storey_rek)
                            {
                                XbimBuildingStorey storey = document.Create.Storey(szProject, building);
                                all_existing_storeys.Add(storey);
                                all_start_storey.Add(all_existing_poisitions.Count);
                                object[] kLst_o = new object[] { };
                                // Positions read after this storey at the current level still fall
                                // into its range, because a range only ends when the next storey
                                // is registered.
                                create_storeys(document, CFG.Path(path, kLst[i]), kLst_o, storey);
                            }
                            else if (i > 0)
                            {
                                storey1 = document.Create.Storey(szProject, building);
                                all_existing_storeys.Add(storey1);
                                all_start_storey.Add(all_existing_poisitions.Count);
                                object[] kLst_o = new object[] { };
                                create_storeys(document, CFG.Path(path, kLst[i]), kLst_o, storey1);

                            }
                            else
                            {
                                // The first project entry of a level maps onto the parent itself:
                                // the parent is registered with the current position count, and
                                // the flag makes every project entry below it a real storey under
                                // the parent.
                                m_is_storey_rek = true;
                                all_existing_storeys.Add(building);
                                all_start_storey.Add(all_existing_poisitions.Count);
                                object[] kLst_o = new object[] { };
                                create_storeys(document, CFG.Path(path, kLst[i]), kLst_o, building);
                                // Reset to false, the value it had when this branch was entered,
                                // so later siblings at this level follow the index rule again.
                                m_is_storey_rek = false;
                            }
                        }
                    }
                    else
                    {
                        // Non-project entries contribute only a non-empty "CPOS" value; duplicates
                        // are kept, and an exact lookup in GetBuilding finds the first occurrence.
                        string szPos = "";
                        Main.cfgGet(CFG.Path(path, kLst[i], "CPOS"), ref szPos);
                        if (szPos.Length > 0)
                        {
                            all_existing_poisitions.Add(szPos);
                        }
                    }
                }
            }
        }

        // Saves the model to an IFC file
        internal void SaveFile(ObjectToExport Item, string fileName)
        {
            // Invariant culture on this thread, so culture-dependent number formatting during the
            // export uses '.' as decimal separator regardless of the user's locale.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture; 

            // Create a new model
            XbimDocument document = new XbimDocument("Example Software", "2018_04_03", "ATHENA", "Example Software", "Example Software", "ViewDefinition[CoordinationView]");

            // Initalize context
            document.GenerateNoChangeOwnerHistoryForAll();
            // Points the project's owner history and the shared add and modify histories at the
            // model's default user and application, so entities stamped with these histories carry
            // that owner.
            document.Model.IfcProject.OwnerHistory.OwningUser = document.Model.DefaultOwningUser;
            document.Model.IfcProject.OwnerHistory.OwningApplication = document.Model.DefaultOwningApplication;
            document.Model.OwnerHistoryAddObject.OwningUser = document.Model.DefaultOwningUser;
            document.Model.OwnerHistoryAddObject.OwningApplication = document.Model.DefaultOwningApplication;
            document.Model.OwnerHistoryModifyObject.OwningUser = document.Model.DefaultOwningUser;
            document.Model.OwnerHistoryModifyObject.OwningApplication = document.Model.DefaultOwningApplication;

            // Create a transaction
            using (XbimReadWriteTransaction txn = document.Model.BeginTransaction("Create IFC-Hierarchy"))
            {
                IfcPerson p = document.Model.DefaultOwningUser.ThePerson;

                // The default owning person gets the operating-system user name as family name.
                p.FamilyName = System.Environment.UserName;
                // Create Site where our building resides in
                if (m_etage == true)
                {
                    // Jetzt die Vorgaben aus dem CFG- File holen
                    object[] kLst = new object[0];
                    // Only the first entry under "*IFC_PROJECT*" is inspected here; when it is a
                    // project, its name plus localized label names the building and the whole tree
                    // is read by create_storeys_start. A first entry of any other type creates no
                    // site or building at all.
                    if (Main.cfgDir(CFG.Path("*IFC_PROJECT*"), ref kLst))
                    {
                        string szType = "";
                        Main.cfgGet(CFG.Path(CFG.Path("*IFC_PROJECT*"), kLst[0], "TYPE"), ref szType);
                        if (szType == "PROJECT")
                        {
                            string sz_Label = "";
                            Main.cfgGet(CFG.Path(CFG.Path("*IFC_PROJECT*"), kLst[0], "LABEL"), ref sz_Label);
                            string sz_Proj_Name = "";
                            Main.cfgGet(CFG.Path(CFG.Path("*IFC_PROJECT*"), kLst[0], "PROJECT"), ref sz_Proj_Name);
                            string sz_LandCountry = "";
                            Main.cfgGet("_COUNTRY", ref sz_LandCountry);
                            string sz_Bez = "";
                            sz_Bez = Main.bezGet(sz_Label, sz_LandCountry);
                            if (sz_Bez.Length < 1)
                            {
                                sz_Bez = "";
                            }
                            // Example: project "Hall" with label text "North" gives "Hall North";
                            // an empty label text leaves "Hall " with a trailing space.
                            sz_Proj_Name = sz_Proj_Name + " " + sz_Bez;
                            string sz_Order = "";
                            // The site name comes from Main.msgGet with a fallback string.
                            sz_Order = Main.msgGet("ATH_BUILD_036", "Aufträge");
                            Boolean b_old = false;
                            if (b_old)
                            {
                                sz_Order = "Default";
                                sz_Proj_Name = "";
                                create_storeys_old_start(document, sz_Order, sz_Proj_Name);
                            }
                            else
                            {
                                create_storeys_start(document, sz_Order, sz_Proj_Name);
                            }
                        }
                    }
                    else
                    {
                        // Without configuration entries there are no storeys or positions, so
                        // GetBuilding returns the default building for every lookup.
                        XbimSite site = document.Create.Site("Default");
                        XbimBuilding building = document.Create.Building("", site);
                    }
                    // Closing entry for the position ranges; see all_start_storey.
                    all_start_storey.Add(all_existing_poisitions.Count);
                }
                else
                {
                    // Same default site and building as in the branch without configuration
                    // entries, with no storey data at all.
                    XbimSite site = document.Create.Site("Default");
                    XbimBuilding building = document.Create.Building("", site);
                }

                ProgressMeter progressMeter = new ProgressMeter();
                try
                {
                    // Limit is the total count minus one: CreateIFCObject ticks once per non-BUILD
                    // item, so a BUILD root with three descendants gives four objects and a limit
                    // of three.
                    if (GetAllObjectsCount(Item) > 0)
                    {
                        progressMeter.Start(Main.msgGet("IFC_001", "Erzeuge IFC- Objekte"));
                        progressMeter.SetLimit(GetAllObjectsCount(Item) - 1);
                        GenerateIFCObjects(document, Item, progressMeter);
                        progressMeter.Stop();
                    }

                    IfcTools.ResetTempDictionaries();

                    document.Validate();

                    string sz_msg = "";
                    sz_msg = Main.msgGet("IFC_002", "Saving to") + ": " + fileName;
                    progressMeter.Start(sz_msg);
                    document.Save(fileName);
                }
                catch (System.Exception ex)
                {
                    // A failure during generation, validation or saving is only reported on the
                    // active AutoCAD command line; the DWG export and the meter stop below still
                    // run, and an exception before Save leaves no IFC file written.
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\n" + ex.Message);
                }

                // The DWG copy is written even when the IFC export above failed.
                if (m_save_dwg == true)
                {
                    saveSolids(fileName);
                }

                // Stops the meter that was restarted for the saving message.
                progressMeter.Stop();
            }
        }

        /// <summary>
        /// Get the count off all objects in the model
        /// </summary>
        /// <param name="Item">Item</param>
        /// <returns>Count of all objects</returns>
        private int GetAllObjectsCount(ObjectToExport Item)
        {
            // Recursive count of the item and all descendants; a root with two children, one of
            // which has a child, gives 1 + 1 + (1 + 1) = 4.
            int retVal = 1; // 1 For the Item itself
            foreach (ObjectToExport subItem in Item.m_SubItems)
            {
                retVal += GetAllObjectsCount(subItem);
            }
            return retVal;
        }

        /// <summary>
        /// Finds the spatial element for a position name: the index i of the matching position is
        /// compared against the recorded start counts, and the first j with i &lt;
        /// all_start_storey[j] selects element j-1, while j = 0 or no match keeps the default
        /// building. An exact match is tried first, otherwise the first configured position that
        /// posname starts with. Example: positions [P1, P2, P3], starts [0, 2, 3, 3], elements [S1,
        /// S2, B]: "P2" has i = 1 and first j = 1, giving S1; "P3" has i = 2 and j = 2, giving S2.
        /// </summary>
        private XbimSpatialStructureElement GetBuilding(XbimDocument document, string posname)
        {
            XbimSpatialStructureElement building = document.GetDefaultBuilding();
            if (all_existing_poisitions.Contains(posname))
            {
                for (int i = 0; i < all_existing_poisitions.Count; i++)
                {
                    if (all_existing_poisitions[i]== posname)
                    {
                        for (int j = 0; j < all_start_storey.Count; j++)
                        {
                            if (i < all_start_storey[j])
                            {
                                // Setting both loop counters past their ends stops both loops
                                // after the first hit.
                                building = j > 0 ? all_existing_storeys[j-1] : building;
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
                    // IndexOf returning 0 means posname begins with the configured position, so
                    // "12" matches "12-A"; the earliest such position in list order wins, so a "1"
                    // read before "12" would be chosen.
                    int i_start = posname.IndexOf(all_existing_poisitions[i]);
                        
                    if (i_start== 0)
                    {
                        for (int j = 0; j < all_start_storey.Count; j++)
                        {
                            if (i < all_start_storey[j])
                            {
                                building = j > 0 ? all_existing_storeys[j - 1] : building;
                                j = all_existing_storeys.Count;
                                i = all_existing_poisitions.Count;
                            }
                        }
                    }

                }
            }
            return building;
        }
        /// <summary>
        /// Generate the Xbim Object for the Item and its children
        /// </summary>
        /// <param name="document">Document</param>
        /// <param name="Item">Item</param>
        /// <param name="progressMeter">Progress</param>
        private XbimBuildingElement GenerateIFCObjects(XbimDocument document, ObjectToExport Item, ProgressMeter progressMeter)
        {
            // For a BUILD item this ends as the most recently created assembly, or null, since the
            // root itself creates no element; for other items it is the new element with all
            // descendants attached.
            XbimBuildingElement retVal = null;

            if (Item.ObjType == "BUILD")
            {
                // building keeps whatever an earlier iteration assigned, so a BAR without an
                // assembly name goes into the storey last looked up, or the default building when
                // none was.
                XbimSpatialStructureElement building= document.GetDefaultBuilding();
                foreach (ObjectToExport subItem in Item.m_SubItems)
                {
                    if (subItem.ObjType == "BAR")
                    {
                        // The first BAR with a new assembly name creates the proxy; later BARs
                        // with a listed name are decomposed into retVal, which holds the assembly
                        // created most recently, so this grouping relies on an assembly's BARs
                        // arriving in sequence.
                        if (subItem.m_Assembly_Name.Length > 0)
                        {
                            if (!all_exist_assembly_names.Contains(subItem.m_Assembly_Name))
                            {
                                retVal = CreateIfcAssembly(document, subItem, "BARGROUP");
                                all_exist_assembly_names.Add(subItem.m_Assembly_Name);
                            }
                            retVal.AddDecomposingElement(GenerateIFCObjects(document, subItem, progressMeter));

                            // Only the BAR marked as last puts the finished assembly into the
                            // storey found for the assembly name; an assembly whose BARs never
                            // carry this mark is not contained in any storey here.
                            if (subItem.m_Last_Assembly == 1)
                            {
                                building = GetBuilding(document, subItem.m_Assembly_Name);
                                building.AddContainedBuildingElement(retVal);
                            }

                        }
                        else
                        {
                            XbimBuildingElement elem = GenerateIFCObjects(document, subItem, progressMeter);
                            building.AddContainedBuildingElement(elem);
                        }
                        
                    }
                    else
                    {
                        // Other children are placed by assembly name when one is set, otherwise by
                        // their own name.
                        if (subItem.m_Assembly_Name.Length > 0)
                        {
                            building = GetBuilding(document, subItem.m_Assembly_Name);
                        }
                        else
                        {
                            building = GetBuilding(document, subItem.Name);
                        }
                        XbimBuildingElement elem = GenerateIFCObjects(document, subItem, progressMeter);
                        building.AddContainedBuildingElement(elem);
                    }
                }
            }
            else
            {
                // Non-root items: the element is created first, then each child's element is
                // attached as a decomposing part, depth first.
                retVal = CreateIFCObject(document, Item, progressMeter);
                foreach (ObjectToExport subItem in Item.m_SubItems)
                {
                    XbimBuildingElement elem = GenerateIFCObjects(document, subItem, progressMeter);
                    retVal.AddDecomposingElement(elem);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Create the building element for an item.
        /// </summary>
        /// <param name="document">The model in which the item will be created.</param>
        /// <param name="Item">The item to create.</param>
        /// <returns>The created building element.</returns>
        private XbimBuildingElement CreateIFCObject(XbimDocument document, ObjectToExport Item,
            ProgressMeter progressMeter)
        {
            // Dispatches on ObjType; branches that call CreateBuildingElement also attach geometry
            // and properties, while FRONT, ELEM, LOGI_ELEM and GROUP elements get a placement and
            // properties but no shape here.
            XbimBuildingElement newItem = null;

            switch (Item.ObjType)
            {
                case "PANEL":
                    {
                        if (m_position)
                        {
                            if (Item.Name.Length > 0)
                            {
                                // Types are fetched or created by name, so panels with the same
                                // Name share one plate type; unnamed panels share a curtain-panel
                                // type with a fixed name.
                                IfcPlateType type = document.Create.PlateTypeGetOrCreate(Item.Name, "", XbimPlateTypeEnum.NOTDEFINED);
                                newItem = document.Create.Plate(type);
                            }
                            else
                            {
                                IfcPlateType type = document.Create.PlateTypeGetOrCreate("ATH_PANEL_TYPE", "", XbimPlateTypeEnum.CURTAIN_PANEL);
                                newItem = document.Create.Plate(type);
                            }
                        }
                        else
                        {
                            IfcPlateType type = document.Create.PlateTypeGetOrCreate("ATH_PANEL_TYPE", "", XbimPlateTypeEnum.CURTAIN_PANEL);
                            newItem = document.Create.Plate(type);
                        }

                        CreateBuildingElement(Item, document, newItem);
                    }
                    break;
                case "BAR":
                    {
                        if (m_position)
                        {
                            if (Item.Name.Length > 0)
                            {
                                // Same sharing rule for members: equal names reuse one member
                                // type, unnamed bars share the fixed default type.
                                IfcMemberType type = document.Create.MemberTypeGetOrCreate(Item.Name);
                                newItem = document.Create.Member(type);
                            }
                            else
                            {
                                IfcMemberType type = document.Create.MemberTypeGetOrCreate("ATH_BAR_TYPE");
                                newItem = document.Create.Member(type);
                            }
                        }
                        else
                        {
                            IfcMemberType type = document.Create.MemberTypeGetOrCreate("ATH_BAR_TYPE");
                            newItem = document.Create.Member(type);
                        }
                        CreateBuildingElement(Item, document, newItem);
                    }
                    break;
                case "FRONT":
                    newItem = CreateIfcFront(document, Item);
                    break;
                case "ELEM":
                    newItem = CreateIfcAthenaElement(document, Item);
                    break;
                case "LOGI_ELEM":
                    newItem = CreateIfcLogikalElement(document, Item);
                    break;
                case "GROUP":
                    newItem = CreateIfcGroup(document, Item);
                    break;
                // CreateIfcAssembly names the proxy after m_Assembly_Name, but the InitItem call
                // inside CreateBuildingElement then sets Name back to Item.Name.
                case "SOLID":
                    newItem = CreateIfcAssembly(document, Item, "SOLID");
                    CreateBuildingElement(Item, document, newItem);
                    break;
                case "ESHEET":
                    newItem = CreateIfcAssembly(document, Item, "ESHEET");
                    CreateBuildingElement(Item, document, newItem);
                    break;
                case "EXTR":
                    newItem = CreateIfcAssembly(document, Item, "EXTRUDE");
                    CreateBuildingElement(Item, document, newItem);
                    break;
                case "DIN":
                    newItem = CreateIfcAssembly(document, Item, "DIN");
                    CreateBuildingElement(Item, document, newItem);
                    break;
                default:
                    // An unknown code throws; SaveFile catches and reports it before Save, so no
                    // IFC file is written.
                    throw new System.Exception("CreateIFCObject: unknown object type");
            }

            // One tick per created non-BUILD item, matching the limit set in SaveFile.
            progressMeter.MeterProgress();

            return newItem;
        }

        /// <summary>
        /// Copies the item name and stores every attribute as a string property in one property set
        /// under a fixed name; a null Attributes dictionary makes the foreach throw.
        /// </summary>
        private void InitItem(XbimBuildingElement res, ObjectToExport Item)
        {
            res.Name = Item.Name;

            foreach (KeyValuePair<string, string> attribute in Item.Attributes)
            {
                res.SingleProperties.SetProperty_string("ATHENA", attribute.Key, attribute.Value);
            } 
        }



        /// <summary>
        /// Creates a building element proxy whose type is named after the item, falling back to
        /// "Logikal"; it gets a placement at the origin, fixed ObjectType and Tag, and the item's
        /// name and attributes, but no geometry.
        /// </summary>
        private XbimBuildingElementProxy CreateIfcLogikalElement(XbimDocument document, ObjectToExport Item)
        {
            XbimBuildingElementProxy retVal;
            if (m_position == true)
            {
                if (Item.Name.Length > 0)
                {
                    retVal = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate(Item.Name));
                }
                else
                {
                    retVal = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate("Logikal"));
                }
            }
            else
            {
                retVal = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate("Logikal"));
            }

            retVal.SetLocalPlacement(document.Create.LocalPlacement(0, 0, 0));
            retVal.IfcBuildingElement.ObjectType = "XbimBuildingElementProxy";
            retVal.IfcBuildingElement.Tag = "Logikal-Element";

            InitItem(retVal, Item);

            return retVal;
        }

        /// <summary>
        /// Erzeugt Gruppe (z.B. ausgewählte Objekte)
        /// </summary>
        /// <param name="document"></param>
        /// <param name="Item"></param>
        /// <returns></returns>
        private XbimBuildingElementProxy CreateIfcGroup(XbimDocument document, ObjectToExport Item)
        {
            // Same pattern as CreateIfcLogikalElement, with "Group" as fallback type name and
            // "Group-Element" as tag; the proxy has no geometry of its own and its children are
            // attached by GenerateIFCObjects.
            XbimBuildingElementProxy retVal;
            if (m_position == true)
            {
                if (Item.Name.Length > 0)
                {
                    retVal = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate(Item.Name));
                }
                else
                {
                    retVal = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate("Group"));
                }
            }
            else
            {
                retVal = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate("Group"));
            }

            retVal.SetLocalPlacement(document.Create.LocalPlacement(0, 0, 0));
            retVal.IfcBuildingElement.ObjectType = "XbimBuildingElementProxy";
            retVal.IfcBuildingElement.Tag = "Group-Element";

            InitItem(retVal, Item);

            return retVal;
        }


        /// <summary>
        /// Erzeugt Baugruppe
        /// </summary>
        /// <param name="document"></param>
        /// <param name="Item"></param>
        /// <returns></returns>
        private XbimBuildingElementProxy CreateIfcAssembly(XbimDocument document, ObjectToExport Item, string typename)
        {
            // Type name priority is assembly name, then item name, then typename, and with
            // m_position off only typename; a BAR with assembly "A1" and name "B7" gets proxy type
            // "A1".
            XbimBuildingElementProxy retVal;
            if (m_position == true)
            {
                if (Item.m_Assembly_Name.Length > 0)
                {
                    string sz_bez = "";
                    sz_bez = Main.bezGet(Item.m_Label, m_country);
                    retVal = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate(Item.m_Assembly_Name));
                }
                else if (Item.Name.Length > 0)
                {
                    string sz_bez = "";
                    sz_bez = Main.bezGet(Item.m_Label, m_country);
                    retVal = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate(Item.Name));
                }
                else
                {
                    retVal = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate(typename));
                }
            }
            else
            {
                retVal = document.Create.BuildingElementProxy(document.Create.BuildingElementProxyTypeGetOrCreate(typename));
            }

            // Tag and final Name are the assembly name; the Name assignment has to follow
            // InitItem, which sets Name from Item.Name.
            retVal.SetLocalPlacement(document.Create.LocalPlacement(0, 0, 0));
            retVal.IfcBuildingElement.ObjectType = "XbimBuildingElementProxy";
            retVal.IfcBuildingElement.Tag = Item.m_Assembly_Name;
            InitItem(retVal, Item);
            retVal.Name = Item.m_Assembly_Name;

            return retVal;
        }


        /// <summary>
        /// Erzeugt Fenster-Element
        /// </summary>
        /// <param name="document"></param>
        /// <param name="Item"></param>
        /// <returns></returns>
        private XbimWindow CreateIfcAthenaElement(XbimDocument document, ObjectToExport Item)
        {
            // The window style is fetched or created by item name, or a fixed default, with "ELEM"
            // as second argument; the window gets a placement at the origin and the item's
            // properties, but no geometry here.
            XbimWindow retVal;
            if (m_position == true)
            {
                if (Item.Name.Length > 0)
                {
                    retVal = document.Create.Window(document.Create.WindowStyleGetOrCreate(Item.Name, "ELEM"));

                }
                else
                {
                    retVal = document.Create.Window(document.Create.WindowStyleGetOrCreate("ATHENA", "ELEM"));
                }
            }
            else
            {
                retVal = document.Create.Window(document.Create.WindowStyleGetOrCreate("ATHENA", "ELEM"));
            }

            retVal.SetLocalPlacement(document.Create.LocalPlacement(0, 0, 0));
            retVal.IfcBuildingElement.ObjectType = "ifcWinfow";
            retVal.IfcBuildingElement.Tag = "";
            InitItem(retVal, Item);

            return retVal;
        }

        /// <summary>
        /// Erzeugt Fassade (Vorhangfassade)
        /// </summary>
        /// <param name="document"></param>
        /// <param name="Item"></param>
        /// <returns></returns>
        private XbimCurtainWall CreateIfcFront(XbimDocument document, ObjectToExport Item)
        {
            // Curtain wall type fetched or created by item name or a fixed default; placement at
            // the origin and item properties, with the actual panels and members attached as
            // children by GenerateIFCObjects.
            XbimCurtainWall retVal;
            if (m_position == true)
            {
                if (Item.Name.Length > 0)
                {
                    retVal = document.Create.CurtainWall(document.Create.CurtainWallTypeGetOrCreate(Item.Name));
                }
                else
                {
                    retVal = document.Create.CurtainWall(document.Create.CurtainWallTypeGetOrCreate("ATHENA"));
                }
            }
            else
            {
                retVal = document.Create.CurtainWall(document.Create.CurtainWallTypeGetOrCreate("ATHENA"));
            }

            retVal.SetLocalPlacement(document.Create.LocalPlacement(0, 0, 0));
            retVal.IfcBuildingElement.ObjectType = "ifcCurtainWall";
            retVal.IfcBuildingElement.Tag = "";
            InitItem(retVal, Item);

            return retVal;
        }

        
       



        /// <summary>
        /// Creates the shape representation of a building element and sets its properties.
        /// </summary>
        /// <param name="objToExport">The object to export.</param>
        /// <param name="document">The model in which the items will be created.</param>
        /// <param name="ifcBuildElem">The building element.</param>
        /// <returns></returns>
        private bool CreateBuildingElement(ObjectToExport objToExport, XbimDocument document, XbimBuildingElement ifcBuildElem)
        {
            // Placement at the origin suffices because CreateShapeRepresentation already
            // transforms every vertex by the item matrix.
            ifcBuildElem.SetLocalPlacement(document.Create.LocalPlacement(0, 0, 0));
            IfcProductDefinitionShape repre = document.Model.New<IfcProductDefinitionShape>(); ;
            // this is the body rep
            IfcShapeRepresentation rep = CreateShapeRepresentation(objToExport, document);

            // create shape representation
            IfcCartesianPoint origin = document.Model.New<IfcCartesianPoint>(pt => pt.SetXYZ(0, 0, 0));
            IfcAxis2Placement3D representationOrigin = document.Model.New<IfcAxis2Placement3D>(axis => axis.Location = origin);

            // Each call creates its own model context and sub-context with precision 1E-05 rather
            // than sharing one, and the shape representation is bound to that sub-context.
            IfcGeometricRepresentationContext geometricContext = document.Model.New<IfcGeometricRepresentationContext>();
            geometricContext.ContextType = "Model";
            geometricContext.ContextIdentifier = "Body";
            geometricContext.CoordinateSpaceDimension = 3;
            geometricContext.Precision = 1E-05;
            geometricContext.WorldCoordinateSystem = representationOrigin;

            IfcGeometricRepresentationSubContext representationContext = document.Model.New<IfcGeometricRepresentationSubContext>();
            representationContext.ParentContext = geometricContext;
            representationContext.TargetView = IfcGeometricProjectionEnum.MODEL_VIEW;

            rep.ContextOfItems = representationContext;
            repre.Representations.Add_Reversible(rep);

            // Returns true on every path; failures surface as exceptions from the calls above.
            ifcBuildElem.IfcBuildingElement.Representation = repre;

            // add generic properties
            InitItem(ifcBuildElem, objToExport);
            return true;
        }

        /// <summary>
        /// Create a shape representation for an item.
        /// </summary>
        /// <param name="objToExport">The item for which to create the shape.</param>
        /// <param name="document">The model in which the shape will be created.</param>
        /// <returns>A valid representation.</returns>
        private IfcShapeRepresentation CreateShapeRepresentation(ObjectToExport objToExport, XbimDocument document)
        {
            // One IfcFacetedBrep per solid/color pair, each styled separately and collected in a
            // single "Body"/"Brep" representation; an empty SolidAndColorIndexList yields a
            // representation with no items.
            IfcShapeRepresentation geomRepContext = document.Model.New<IfcShapeRepresentation>();

            geomRepContext.RepresentationIdentifier = "Body";
            geomRepContext.RepresentationType = "Brep";

            foreach (KeyValuePair<Color, Ename> kvp in objToExport.SolidAndColorIndexList)
            {
                // create a faceted brep
                IfcFacetedBrep facetedBrep = document.Model.New<IfcFacetedBrep>();
                IfcClosedShell outerLayer = document.Model.New<IfcClosedShell>();
                facetedBrep.Outer = outerLayer;

                // Three nesting levels follow: faces of the solid, loops of each face, and
                // vertices of each loop.
                Vertex3Array solidsArray = Main.GetObjSolidsByEname(kvp.Value);
                int faceNumber = solidsArray.len();

                for (int i = 0; i < faceNumber; i++)
                {
                    Vertex2Array faceArray = solidsArray.getVertex2Array(i);
                    int boundCount = faceArray.len();

                    IfcFace ifcFace = null;
                    for (int j = 0; j < boundCount; j++)
                    {
                        IfcFaceOuterBound outerBound = null;
                        IfcFaceBound innerBound = null;
                        VertexArray curVertexArray = faceArray.getVertexArray(j);
                        // Loop 0 of a face is its outer boundary and creates the IfcFace; later
                        // loops are holes added to that face, and a face with no loops adds
                        // nothing. Every loop gets Orientation true, so the vertex order is used
                        // as given.
                        if (j == 0)
                        {
                            // Outer bounds
                            ifcFace = document.Model.New<IfcFace>();
                            outerLayer.CfsFaces.Add_Reversible(ifcFace);

                            outerBound = document.Model.New<IfcFaceOuterBound>();
                            ifcFace.Bounds.Add_Reversible(outerBound);
                            outerBound.Orientation = true;
                        }
                        else
                        {
                            // Inner bounds
                            innerBound = document.Model.New<IfcFaceBound>();
                            ifcFace.Bounds.Add_Reversible(innerBound);
                            innerBound.Orientation = true;
                        }


                        IfcPolyLoop polyGon = document.Model.New<IfcPolyLoop>();
                        if (j == 0)
                        {
                            outerBound.Bound = polyGon;
                        }
                        else
                        {
                            innerBound.Bound = polyGon;
                        }


                        int bof_len = curVertexArray.len();
                        for (int k = 0; k < bof_len; k++)
                        {
                            DalreLor.Vertex tmp_Pt = curVertexArray.getVertex(k);
                            // Each vertex is transformed by the item matrix before it becomes an
                            // IfcCartesianPoint through IfcTools.GetCartesianPoint.
                            tmp_Pt.transformBy(objToExport.Matrix);
                            IfcCartesianPoint p = IfcTools.GetCartesianPoint(document, tmp_Pt.p1);
                            polyGon.Polygon.Add_Reversible(p);
                        }
                    }
                }

                SetStyledItem(kvp.Key, document, facetedBrep, objToExport.m_transparenz);
                geomRepContext.Items.Add_Reversible(facetedBrep);
            }
            IfcTools.ResetTempDictionaries();

            return geomRepContext;
        }

        /// <summary>
        /// Create a geometric body representation.
        /// </summary>
        /// <param name="objToExport">The item for which to create the shape.</param>
        /// <param name="document">The model in which the shape will be created.</param>
        /// <returns>A valid brep.</returns>
        private IfcFacetedBrep CreateFacetedBrep_2(ObjectToExport objToExport, XbimDocument document)
        {
            // create a faceted brep
            IfcFacetedBrep facetedBrep = document.Model.New<IfcFacetedBrep>();
            // Unlike CreateShapeRepresentation, all solids of the item go into one shell of one
            // brep, and SetStyledItem runs once per pair, so the single brep receives one styled
            // item for each color.
            IfcClosedShell outerLayer = document.Model.New<IfcClosedShell>();
            facetedBrep.Outer = outerLayer;

            foreach (KeyValuePair<Color, Ename> kvp in objToExport.SolidAndColorIndexList)
            {
                Vertex3Array solidsArray = Main.GetObjSolidsByEname(kvp.Value);
                int faceNumber = solidsArray.len();

                for (int i = 0; i < faceNumber; i++)
                {
                    Vertex2Array faceArray = solidsArray.getVertex2Array(i);
                    int boundCount = faceArray.len();

                    IfcFace ifcFace = null;
                    for (int j = 0; j < boundCount; j++)
                    {
                        VertexArray curVertexArray = faceArray.getVertexArray(j);

                        IfcFaceOuterBound outerBound = null;
                        IfcFaceBound innerBound = null;

                        if (j == 0)
                        {
                            // Outer bounds
                            ifcFace = document.Model.New<IfcFace>();
                            outerLayer.CfsFaces.Add_Reversible(ifcFace);

                            outerBound = document.Model.New<IfcFaceOuterBound>();
                            ifcFace.Bounds.Add_Reversible(outerBound);
                            outerBound.Orientation = true;
                        }
                        else
                        {
                            // Inner bounds
                            innerBound = document.Model.New<IfcFaceBound>();
                            ifcFace.Bounds.Add_Reversible(innerBound);
                            innerBound.Orientation = true;
                        }

                        IfcPolyLoop polyGon = document.Model.New<IfcPolyLoop>();
                        if (j == 0)
                        {
                            outerBound.Bound = polyGon;
                        }
                        else
                        {
                            innerBound.Bound = polyGon;
                        }


                        int bof_len = curVertexArray.len();
                        for (int k = 0; k < bof_len; k++)
                        {
                            DalreLor.Vertex tmp_Pt = curVertexArray.getVertex(k);
                            tmp_Pt.transformBy(objToExport.Matrix);
                            IfcCartesianPoint p = IfcTools.GetCartesianPoint(document, tmp_Pt.p1);
                            polyGon.Polygon.Add_Reversible(p);
                        }
                    }
                }

                SetStyledItem(kvp.Key, document, facetedBrep, objToExport.m_transparenz); // Sets the color and transparency
            }

            return facetedBrep;
        }

        // IfcColourMapping cache
        private Dictionary<int,IfcPresentationStyleAssignment> _ifcColorStyleInstances = new Dictionary<int,IfcPresentationStyleAssignment>();


        // Weist einem IfcRepresentationItem einen Farbstyle zu
        private void SetStyledItem(Color bravatecColor, XbimDocument document, IfcRepresentationItem repItem, double transparenz)
        {
            
            // Style assignments are cached per Converter under a key built from color index and
            // transparency, so each combination's style entities are created once and shared by
            // all representation items.
            IfcPresentationStyleAssignment instance = null;
            // Example: color index 5 with transparency 0.3 gives 30 and key 530; Convert.ToInt32
            // rounds half to even, so a transparency of 0.125 gives 12.
            int transi = Convert.ToInt32(transparenz*100);
            int index_new = bravatecColor.colorIndex() * 100 + (int)transi;
            if (_ifcColorStyleInstances.ContainsKey(index_new))
            {
                instance = _ifcColorStyleInstances[index_new];
            }
            else
            {
                // On a miss the chain of RGB colour, surface rendering with transparency, surface
                // style and style assignment is built once and cached.
                IfcColourRgb ifcColor = document.Model.New<IfcColourRgb>();

                IfcTools.ToIfcColor(bravatecColor, ref ifcColor);

                IfcSurfaceStyleRendering surfaceStyle = document.Model.New<IfcSurfaceStyleRendering>();
                surfaceStyle.SurfaceColour = ifcColor;
                surfaceStyle.Transparency = transparenz;

                IfcSurfaceStyle styleElementSelect = document.Model.New<IfcSurfaceStyle>();
                styleElementSelect.Styles.Add_Reversible(surfaceStyle);

                instance = document.Model.New<IfcPresentationStyleAssignment>();
                instance.Styles.Add_Reversible(styleElementSelect);

                _ifcColorStyleInstances.Add(index_new, instance);

            }

            // A new IfcStyledItem is created on every call, linking this representation item to
            // the shared assignment.
            IfcStyledItem styledItem = document.Model.New<IfcStyledItem>();
            styledItem.Item = repItem;
            styledItem.Styles.Add_Reversible(instance);

        }

        /// <summary>
        /// Copies the collected solids into a new drawing saved next to the IFC file, making it the
        /// working database while the copies are created.
        /// </summary>
        private void saveSolids(string fileName)
        {
            // Output name is the text up to the last dot plus "_solid.dwg", so "model.ifc" becomes
            // "model_solid.dwg" and "a.v2.ifc" becomes "a.v2_solid.dwg".
            string filename = "";
            int pos = fileName.LastIndexOf(".");
            filename = fileName.Substring(0,pos);
            filename += "_solid.dwg";

            // Set Default Values
            Database cur_acDB = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase;
            // New database with default contents; insertion units and measurement system are
            // copied from the working database so the solids keep their scale.
            Database database = new Database(true, false);
            // The new database becomes the working database while entities are created. The
            // previous one is restored after the save, also when something in between throws.
            Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase = database;
            try
            {
            Autodesk.AutoCAD.ApplicationServices.Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor editor = document.Editor;
            database.Insunits = cur_acDB.Insunits;
            database.Measurement = cur_acDB.Measurement;

            using (DocumentLock acLckDoc = document.LockDocument())
            {
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    // Open the Block table record Model space for write
                    BlockTable blocktable = (BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord blocktablerecord = (BlockTableRecord)transaction.GetObject(blocktable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);

                    for (int i = 0; i < all_vorhandenen_solids.Count; i++)
                    {
                        // Each Solid3d is reproduced by uniting it into a new empty solid, which
                        // yields a fresh entity for the new database carrying the source's color
                        // index.
                        Solid3d s = all_vorhandenen_solids[i] as Solid3d;
                        if (s != null)
                        {
                            // Create a new 3D solid
                            Solid3d soli = new Solid3d();

                            // Add the soli to the new solid
                            soli.BooleanOperation(BooleanOperationType.BoolUnite, s);
                            soli.SetDatabaseDefaults(database);
                            soli.ColorIndex = all_vorhandenen_solids[i].ColorIndex;

                            // Add the soli to the drawing
                            blocktablerecord.AppendEntity(soli);
                            transaction.AddNewlyCreatedDBObject(soli, true);
                        }
                        else
                        {
                            // Other entities are exploded into a temporary collection; only
                            // Solid3d pieces are copied, all with the source entity's color index,
                            // and pieces of other kinds are dropped.
                            DBObjectCollection coll = new DBObjectCollection();
                            all_vorhandenen_solids[i].Explode(coll);
                            foreach (DBObject obj in coll)
                            {
                                if (obj is Entity)
                                {
                                    Solid3d so = obj as Solid3d;
                                    if (so != null)
                                    {
                                        Solid3d soli = new Solid3d();
                                        soli.BooleanOperation(BooleanOperationType.BoolUnite, so);
                                        soli.SetDatabaseDefaults(database);
                                        soli.ColorIndex = all_vorhandenen_solids[i].ColorIndex;

                                        // Add the soli to the drawing
                                        blocktablerecord.AppendEntity(soli);
                                        transaction.AddNewlyCreatedDBObject(soli, true);
                                    }
                                }
                            }
                            // The exploded pieces were never added to a database, so they are
                            // disposed here after the copies are made.
                            foreach (DBObject obj in coll)
                                obj.Dispose();
                        }
                    }

                    // Commit the transaction and dispose
                    transaction.Commit();
                }
            }

            // Save the drawing
            database.SaveAs(filename, DwgVersion.Current);
            }
            finally
            {
                Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase = cur_acDB;
                database.Dispose();
            }
        }



        #endregion

    }

}
