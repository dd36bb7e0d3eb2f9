using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // engine API used by the IFC export (NetBase) and its dialog
    //
    public partial class Main
    {
        //===========================================================================
        // GetObjSolidsByEname
        //
        // faces of the object's solid: one Vertex2Array per face, its first loop the outer boundary,
        // further loops holes; empty when the object is no solid
        public static Vertex3Array GetObjSolidsByEname(Ename obj)
        {
            Vertex3Array faces = new Vertex3Array();
            ObjectId id = Ename.isNullOrEmpty(obj) ? ObjectId.Null : new ObjectId(new IntPtr(obj.oldId()));
            if (id.Database == null)
            {
                return faces;
            }
            using (Transaction tr = id.Database.TransactionManager.StartTransaction())
            {
                Solid3d solid = tr.GetObject(id, OpenMode.ForRead) as Solid3d;
                foreach (List<List<Autodesk.AutoCAD.Geometry.Point3d>> face in solid == null ? new List<List<List<Autodesk.AutoCAD.Geometry.Point3d>>>() : solid.Faces)
                {
                    Vertex2Array loops = new Vertex2Array();
                    foreach (List<Autodesk.AutoCAD.Geometry.Point3d> loop in face)
                    {
                        VertexArray vl = new VertexArray();
                        for (int i = 0; i < loop.Count; i++)
                        {
                            Autodesk.AutoCAD.Geometry.Point3d p = loop[i], q = loop[(i + 1) % loop.Count];
                            vl.append(new Vertex(new Point3d(p.X, p.Y, p.Z), new Point3d(q.X, q.Y, q.Z)));
                        }
                        loops.append(vl);
                    }
                    faces.append(loops);
                }
            }
            return faces;
        }

        //
        // objTxtbitStr
        //
        // designation of the text bit "bit" (labels of the text generator), in the language "lang"
        public static String objTxtbitStr(TxtBit bit, String typ, String lang)
        {
            return bezGet(bit.ToString(), lang);
        }

        //
        // ldrTxtNrm
        //
        // label lines without surrounding blanks and without empty lines
        public static String[] ldrTxtNrm(String[] txt)
        {
            List<String> lines = new List<String>();
            foreach (String s in txt)
            {
                if (!String.IsNullOrEmpty(s) && s.Trim().Length > 0)
                {
                    lines.Add(s.Trim());
                }
            }
            return lines.ToArray();
        }
    }
}
