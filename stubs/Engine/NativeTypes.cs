// Stand-in for the product's native engine: the opaque native classes (CCpl*) that the DalreLor
// wrappers only hold pointers to. Each lives as a block of engine memory (see Engine.allocate).
// DalreLor/Main.Gen.cs names the data item CBravatecDataItem.
global using CBravatecDataItem = CCplDataItem;

public struct CCplArray { }
public partial struct CCplColor { }
public struct CCplDataItem { public enum type { kNil, kList, kString, kInt, kReal } }
public struct CCplDataKey { }
public struct CCplDisplayItem { }
public struct CCplGDX { }
public struct CCplLayerMgr { }
public struct CCplMatMgr { }
public struct CCplMatrix3d { }
public struct CCplPoint3d { }
public struct CCplPoint3dArray { }
public struct CCplPoint3dTol { }
public struct CCplString { }
public struct CCplStringArray { }
public struct CCplVector3d { }
public struct CCplVertex { }
public struct CCplVertex2Array { }
public struct CCplVertex2ArrayEx { }
public struct CCplVertex3Array { }
public struct CCplVertex3ArrayEx { }
public struct CCplVertexArray { }
public struct CCplVertexArrayEx { }
public struct CCpl_Solid { }
public struct de { }

namespace DalreLor.Cpl
{
    // the engine's own unit and format enums; values as DalreLor.lUnit / lFormat
    public enum lUnit { }
    public enum lFormat { }
}

namespace BRAVATEC
{
    public struct CDtaFilePointer { }
    public struct CHatchProp { }
    public struct CLayerProp { }
}
