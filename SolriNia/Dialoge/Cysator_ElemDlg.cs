/*
 * Builds a working field setup in the shared "*ELEM*" config from a source template under
 * "*CYSATOR_ELEM*" ELEVATION, and hit-tests computed element geometry against a point.
 * cpl_elem_init_field clears the field's path and copies the template's field values, caching them
 * per source in FIELD0. It then records the path in the TREE table and picks a variant whose AXIS,
 * SUB0 and SUB values it copies with unit conversion. It recurses into sub fields and finally
 * applies DLO axis extents taken from Main.elemCalc geometry. Both image helpers scan a
 * Vertex3ArrayEx and return the last axis or field that matches the point.
 */
using System;
using System.Linq;
using DalreLor;
using SolriNia.Basics;
namespace SolriNia.Dialoge { public partial class ElemDlg:CplForm {
/// <summary>
/// Returns the whole "*ELEM*" item after all writes. spath is cpl.lst_key of the stack with a
/// backslash separator, with view appended directly, so the two view passes of one sub field get
/// separate paths.
/// </summary>
public static DataItem cpl_elem_init_field(string[] stack, string source, string cvar, string view) {
 string obj = "ELEVATION";
 string spath = cpl.lst_key(stack,"\\");
 if(view!=null && view.Length>0) {
  spath+= view;
 }
 DataItem SYMTAB = Main.cfgGet(new object[]{"*ELEM*","TREE"});
 if(SYMTAB==null) {SYMTAB = new DataItem();}
 // Clears any earlier data at spath so values from a previous source or variant do not survive a
 // re-init.
 Main.cfgSet(new object[]{"*ELEM*","FIELD",spath},null);
 DataKey element = new DataKey();
 element.set(stack);
 DataItem di1 = null;
 // Drops every child entry under this stack node in TREE. The "" key is kept out because it holds
 // the node's own path, which is set again below.
 if(SYMTAB!=null) {di1 = SYMTAB.get(element);}
 object[] array1 = new object[0];
 if(di1!=null) {di1.getKeyList(ref array1);}
 array1 = CplArray.Remove(array1,"");
 foreach(string i in array1) {
  SYMTAB.set(CplArray.Append(stack,i),null);
 }
 di1 = null;
 di1 = Main.cfgGet(new object[]{"*CYSATOR_ELEM*",obj});
 array1 = new object[0];
 if(di1!=null) {di1.getKeyList(ref array1);}
 // Only a source listed under ELEVATION is built. Any other source takes the else branch, which
 // records an empty path for the node.
 if(array1.Length>0 && CplArray.Contains(array1,source)) {
  object[] array2 = new object[0];
  Main.cfgSet(new object[]{"*ELEM*","FIELD",spath,"OBJ"},source);
  di1 = null;
  di1 = Main.cfgGet(new object[]{"*CYSATOR_ELEM*","ELEVATION",source,"FIELD","0"});
  array2 = new object[0];
  if(di1!=null) {di1.getKeyList(ref array2);}
  array2 = CplArray.Remove(array2,"");
  bool used1 = false;
  object objDefVal = null;
  DataItem objVal = null;
  // TYPE and SYMBOL are read as typed values with "" as default, and CUT is read as a whole
  // subtree. Other names keep the reading mode left by the previous name. Each value is looked up
  // first in the per-source FIELD0 cache, then through cpl_elem_init_field_value from the
  // template's FIELD 0. It is written to spath only when found.
  foreach(string field1 in array2) {
   if(field1=="TYPE" || field1=="SYMBOL") {
    objDefVal = "";
    used1 = true;
   } else if(field1=="DEPTH" || field1=="VT" || field1=="FB0" || field1=="FB1" || field1=="FB2" || field1=="FB3" || field1=="FB4" || field1=="B0" || field1=="B1" || field1=="B2" || field1=="B3" || field1=="B4" || field1=="LENGTH") {
    objDefVal = 0.0;
   } else if(field1=="CUT") {
    used1 = false;
   }
   bool ok1 = false;
   if(used1) {
    ok1 = Main.cfgGet(new object[]{"*ELEM*","FIELD0",source,field1},ref objDefVal);
   } else {
    objVal = Main.cfgGet(new object[]{"*ELEM*","FIELD0",source,field1});
    ok1 = (objVal!=null) ? true : false;
   }
   if(!ok1) {
    if(used1) {
     ok1 = cpl_elem_init_field_value(new string[]{source,"FIELD","0",field1},ref objDefVal);
    } else {
     ok1 = cpl_elem_init_field_value(new string[]{source,"FIELD","0",field1},ref objVal);
    }
   }
   if(ok1) {
    if(used1) {
     Main.cfgSet(new object[]{"*ELEM*","FIELD",spath,field1},objDefVal);
    } else {
     Main.cfgSet(new object[]{"*ELEM*","FIELD",spath,field1},objVal);
    }
   }
  }
  // Header values stored under the template's empty key are copied only when present.
  string type1 = "";
  if(Main.cfgGet(new object[]{"*CYSATOR_ELEM*","ELEVATION",source,"","TYPE"},ref type1)) {
   Main.cfgSet(new object[]{"*ELEM*","FIELD",spath,"TYPE"},type1);
  }
  int dummy1 = 0;
  if(Main.cfgGet(new object[]{"*CYSATOR_ELEM*","ELEVATION",source,"","DUMMY"},ref dummy1)) {
   Main.cfgSet(new object[]{"*ELEM*","FIELD",spath,"DUMMY"},dummy1);
  }
  int door1 = 0;
  if(Main.cfgGet(new object[]{"*CYSATOR_ELEM*","ELEVATION",source,"","DOOR"},ref door1)) {
   Main.cfgSet(new object[]{"*ELEM*","FIELD",spath,"DOOR"},door1);
  }
  // Each missing CUT corner key takes the CUT/CUT value, or "G" when that is missing too. For
  // example, with CUT/CUT "X" and TL unset, TL becomes "X"; with nothing set, all five keys become
  // "G".
  string cut1 = "G";
  Main.cfgGet(new object[]{"*ELEM*","FIELD",spath,"CUT","CUT"},ref cut1);
  string[] cut_keys1 = new string[]{"CUT","TL","TR","BL","BR"};
  string cut_val1 = "";
  foreach(string key1 in cut_keys1) {
   if(!Main.cfgGet(new object[]{"*ELEM*","FIELD",spath,"CUT",key1},ref cut_val1)) {
    Main.cfgSet(new object[]{"*ELEM*","FIELD",spath,"CUT",key1},cut1);
   }
  }
  // The FIELD0 cache for this source is filled from this field only while it is empty, so later
  // calls for the same source read their values from it at the lookups above.
  di1 = null;
  di1 = Main.cfgGet(new object[]{"*ELEM*","FIELD0",source});
  array2 = new object[0];
  if(di1!=null) {di1.getKeyList(ref array2);}
  if(array2.Length==0) {
   di1 = null;
   di1 = Main.cfgGet(new object[]{"*ELEM*","FIELD",spath});
   if(di1!=null) {
    Main.cfgSet(new object[]{"*ELEM*","FIELD0",source},di1);
   }
  }
  // Stores spath under the stack's "" key, after the children were cleared, and writes the table
  // back to the config.
  SYMTAB.set(CplArray.Append(stack,""),spath);
  Main.cfgSet(new object[]{"*ELEM*","TREE"},SYMTAB);
  DataItem symvltab1 = cpl_elem_variants(source);
  if(symvltab1==null) {symvltab1 = new DataItem();}
  array2 = new object[0];
  if(symvltab1!=null) {symvltab1.getKeyList(ref array2);}
  array2 = CplArray.Remove(array2,"");
  // An unknown variant falls back to the first listed one. cvar can stay null or empty only when
  // the source has no variant keys at all.
  if(array2.Length>0 && !CplArray.Contains(array2,cvar)) {
   cvar = (string)array2[0];
  }
  bool is_sub1 = false;
  bool is_sub01 = false;
  DataKey element01 = new DataKey();
  element01.set(new object[]{cvar,"SUB"});
  if(symvltab1!=null && symvltab1.get(element01)!=null) {
   is_sub1 = true;
  }
  element01.set(new object[]{cvar,"SUB0"});
  if(symvltab1!=null && symvltab1.get(element01)!=null) {
   is_sub01 = true;
  }
  // With no variants, variant "0" is built from the template's AXIS and SUB. A variant with
  // neither SUB nor SUB0 gets the template's SUB children.
  if(cvar==null || cvar.Length==0) {
   cvar = "0";
   di1 = Main.cfgGet(new object[]{"*CYSATOR_ELEM*","ELEVATION",source,"AXIS"});
   symvltab1.set(new object[]{cvar,"AXIS"},di1);
   di1 = Main.cfgGet(new object[]{"*CYSATOR_ELEM*","ELEVATION",source,"SUB"});
   symvltab1.set(new object[]{cvar,"SUB"},di1);
  } else if(!is_sub1 && !is_sub01) {
   di1 = null;
   di1 = Main.cfgGet(new object[]{"*CYSATOR_ELEM*","ELEVATION",source,"SUB"});
   array2 = new object[0];
   if(di1!=null) {di1.getKeyList(ref array2);}
   foreach(string el1 in array2) {
    di1 = Main.cfgGet(new object[]{"*CYSATOR_ELEM*","ELEVATION",source,"SUB",el1});
    symvltab1.set(new object[]{cvar,"SUB",el1},di1);
   }
  } else {
   if(Main.cfgGet(new object[]{"*CYSATOR_ELEM*","ELEVATION",source,"AXIS"})!=null && Main.cfgGet(new object[]{"*CYSATOR_ELEM*","ELEVATION",source,"SUB"})==null) {
    di1 = null;
    di1 = Main.cfgGet(new object[]{"*CYSATOR_ELEM*","ELEVATION",source,"AXIS"});
    array2 = new object[0];
    if(di1!=null) {di1.getKeyList(ref array2);}
    foreach(string eax1 in array2) {
     di1 = Main.cfgGet(new object[]{"*CYSATOR_ELEM*","ELEVATION",source,"AXIS",eax1});
     symvltab1.set(new object[]{cvar,"AXIS",eax1},di1);
    }
   }
  }
  // This runs whatever branch was taken above. When the template has AXIS but no SUB, its axes are
  // set into the variant table.
  if(Main.cfgGet(new object[]{"*CYSATOR_ELEM*","ELEVATION",source,"AXIS"})!=null && Main.cfgGet(new object[]{"*CYSATOR_ELEM*","ELEVATION",source,"SUB"})==null) {
   di1 = null;
   di1 = Main.cfgGet(new object[]{"*CYSATOR_ELEM*","ELEVATION",source,"AXIS"});
   array2 = new object[0];
   if(di1!=null) {di1.getKeyList(ref array2);}
   foreach(string nax1 in array2) {
    di1 = Main.cfgGet(new object[]{"*CYSATOR_ELEM*","ELEVATION",source,"AXIS",nax1});
    symvltab1.set(new object[]{cvar,"AXIS",nax1},di1);
   }
  }
  Main.cfgSet(new object[]{"*ELEM*","FIELD",spath,"VARIANT"},cvar);
  if(cvar!=null && cvar.Length>0) {
   element01 = new DataKey();
   element01.set(new object[]{cvar,"AXIS"});
   di1 = null;
   if(symvltab1!=null) {di1 = symvltab1.get(element01);}
   array2 = new object[0];
   if(di1!=null) {di1.getKeyList(ref array2);}
   array2 = CplArray.Remove(array2,"");
   foreach(string a1 in array2) {
    // Each attribute is tried first with a "" default and then with a 0.0 default; a value found
    // by neither is written as null. ANGLE doubles go through Main.gRad. VT, DEPTH, B0 and OFFSET
    // doubles go through cpl_elem_init_value, and the rest are stored as read.
    string[] num1 = new string[]{"ANGLE","DIVIDE","VT","DEPTH","B0","START","END","OFFSET","DLO"};
    foreach(string an1 in num1) {
     object o1 = "";
     if(!symvltab1.get(new object[]{cvar,"AXIS",a1,an1},ref o1)) {
      o1 = 0.0;
      if(!symvltab1.get(new object[]{cvar,"AXIS",a1,an1},ref o1)) {
       o1 = null;
      }
     }
     if(o1!=null) {
      if(an1=="ANGLE" && o1.GetType()==typeof(double)) {
       o1 = Main.gRad((double)o1);
      } else if(o1.GetType()==typeof(double)) {
       if(CplArray.Contains(new string[]{"VT","DEPTH","B0","OFFSET"},an1)) {
        o1 = cpl_elem_init_value((double)o1);
       }
      }
     }
     Main.cfgSet(new object[]{"*ELEM*","FIELD",spath,"AXIS",a1,an1},o1);
     // IS_DIV is written only when the variant sets it to 0.
     int div1 = 1;
     if(symvltab1.get(new object[]{cvar,"AXIS",a1,"IS_DIV"},ref div1) && div1==0) {
      Main.cfgSet(new object[]{"*ELEM*","FIELD",spath,"AXIS",a1,"IS_DIV"},0);
     }
    }
   }
  }
  if(cvar!=null && cvar.Length>0) {
   element01 = new DataKey();
   element01.set(new object[]{cvar,"SUB0"});
   di1 = null;
   if(symvltab1!=null) {di1 = symvltab1.get(element01);}
   array2 = new object[0];
   if(di1!=null) {di1.getKeyList(ref array2);}
   array2 = CplArray.Remove(array2,"");
   foreach(string s01 in array2) {
    element01 = new DataKey();
    element01.set(new object[]{cvar,"SUB0",s01});
    di1 = null;
    if(symvltab1!=null) {di1 = symvltab1.get(element01);}
    object[] array3 = new object[0];
    if(di1!=null) {di1.getKeyList(ref array3);}
    // Unlike the axis copy, every double in SUB0 except ANGLE goes through cpl_elem_init_value.
    foreach(string a01 in array3) {
     object o01 = "";
     if(!symvltab1.get(new object[]{cvar,"SUB0",s01,a01},ref o01)) {
      o01 = 0.0;
      if(!symvltab1.get(new object[]{cvar,"SUB0",s01,a01},ref o01)) {
       o01 = null;
      }
     }
     if(o01!=null) {
      if(a01=="ANGLE" && o01.GetType()==typeof(double)) {
       o01 = Main.gRad((double)o01);
      } else if(o01.GetType()==typeof(double)) {
       o01 = cpl_elem_init_value((double)o01);
      }
     }
     Main.cfgSet(new object[]{"*ELEM*","FIELD",spath,"SUB0",s01,a01},o01);
    }
   }
  }
  if(cvar!=null && cvar.Length>0) {
   element01 = new DataKey();
   element01.set(new object[]{cvar,"SUB"});
   di1 = null;
   if(symvltab1!=null) {di1 = symvltab1.get(element01);}
   array2 = new object[0];
   if(di1!=null) {di1.getKeyList(ref array2);}
   array2 = CplArray.Remove(array2,"");
   foreach(string s1 in array2) {
    element01 = new DataKey();
    element01.set(new object[]{cvar,"SUB",s1});
    di1 = null;
    if(symvltab1!=null) {di1 = symvltab1.get(element01);}
    object[] array4 = new object[0];
    if(di1!=null) {di1.getKeyList(ref array4);}
    foreach(string a1s1 in array4) {
     object o1s1 = "";
     if(!symvltab1.get(new object[]{cvar,"SUB",s1,a1s1},ref o1s1)) {
      o1s1 = 0.0;
      if(!symvltab1.get(new object[]{cvar,"SUB",s1,a1s1},ref o1s1)) {
       o1s1 = null;
      }
     }
     if(o1s1!=null) {
      if(a1s1=="ANGLE" && o1s1.GetType()==typeof(double)) {
       o1s1 = Main.gRad((double)o1s1);
      } else if(o1s1.GetType()==typeof(double)) {
       o1s1 = cpl_elem_init_value((double)o1s1);
      }
     }
     Main.cfgSet(new object[]{"*ELEM*","FIELD",spath,"SUB",s1,a1s1},o1s1);
    }
    // Decides whether sub field s1 becomes a nested field, using what was just copied to spath.
    is_sub1 = false;
    is_sub01 = false;
    bool is_field1 = false;
    string ss1 = "";
    if(Main.cfgGet(new object[]{"*ELEM*","FIELD",spath,"SUB",s1,"FIELD"},ref ss1)) {
     is_field1 = true;
    }
    if(Main.cfgGet(new object[]{"*ELEM*","FIELD",spath,"SUB",s1,"FIELD0"})!=null) {
     is_sub01 = true;
    }
    if(Main.cfgGet(new object[]{"*ELEM*","FIELD",spath,"SUB",s1,"FIELD1"})!=null) {
     is_sub1 = true;
    }
    // With both FIELD0 and FIELD1, the code recurses once per view in the order {1-VIEW, VIEW}.
    // For example, VIEW 0 gives views "1" then "0", each with the source named by FIELD1 or
    // FIELD0. If a FIELDn is missing, ss1 keeps its previous value. Nothing happens when VIEW is
    // unset.
    if(is_sub01 && is_sub1!=false) {
     int? i01 = null;
     Main.cfgGet(new object[]{"*ELEM*","VIEW"},ref i01);
     if(i01!=null) {
      string[] ss1s = new string[]{((1-(int)i01)).ToString(),i01.ToString()};
      foreach(string is1 in ss1s) {
       string sik = "FIELD"+is1.ToString();
       Main.cfgGet(new object[]{"*ELEM*","FIELD",spath,"SUB",s1,sik},ref ss1);
       cpl_elem_init_field(CplArray.Append(stack,s1),ss1,"",is1.ToString());
      }
     }
    } else if(is_field1 && !is_sub01 && !is_sub1) {
     cpl_elem_init_field(CplArray.Append(stack,s1),ss1,"","");
    }
   }
  }
  string[] array5 = new string[0];
  di1 = null;
  di1 = Main.cfgGet(new object[]{"*ELEM*","FIELD",spath,"AXIS"});
  array2 = new object[0];
  if(di1!=null) {di1.getKeyList(ref array2);}
  // Axes whose DLO equals exactly 1.0 are collected. Each one is inserted at the front, so they
  // are handled in reverse key order.
  foreach(string a01 in array2) {
   double dlo1 = 0.0;
   if(Main.cfgGet(new object[]{"*ELEM*","FIELD",spath,"AXIS",a01,"DLO"},ref dlo1)) {
    if(dlo1==1.0) {
     array5 = CplArray.InsertAt(array5,0,a01);
    }
   }
  }
  VertexArray ar1 = null;
  // Geometry is computed only when a DLO axis exists. The outline used is the last vertex list
  // labelled "FIELD\" plus the stack key, which is built without the view suffix.
  if(array5.Length>0) {
   DataItem scaling1 = new DataItem();
   Vertex3ArrayEx axis1 = new Vertex3ArrayEx();
   Main.elemCalc(Main.cfgGet("*ELEM*"),ref scaling1,ref axis1);
   string str1 = "FIELD\\"+cpl.lst_key(stack,"\\");
   ar1 = null;
   for(int i1 = 0; i1<axis1.len(); i1++) {
    Vertex2ArrayEx str21 = axis1.getVertex2ArrayEx(i1);
    for(int ind1 = 0; ind1<str21.len(); ind1++) {
     if(str21.getVertexArrayEx(ind1).getStr()==str1) {
      ar1 = str21.getVertexArrayEx(ind1).getVl();
     }
    }
   }
  }
  // For each DLO axis, the extent of that outline along the axis ANGLE is passed with the axes
  // from cpl_elem_axis_parallel to Main.elemAxisDloSet. An axis without an angle is skipped.
  foreach(string ax1 in array5) {
   string[] sub01 = cpl_elem_axis_parallel(Main.cfgGet("*ELEM*"),spath,ax1);
   double? angle1 = null;
   Main.cfgGet(new object[]{"*ELEM*","FIELD",spath,"AXIS",ax1,"ANGLE"},ref angle1);
   double? extmax1 = null;
   if(angle1 != null) {extmax1 = Main.gVlExtmaxX(ar1,(double)angle1);}
   if(extmax1!=null) {
    Main.elemAxisDloSet(Main.cfgGet("*ELEM*"),spath,(double)extmax1,sub01,false);
   }
  }
 } else {
  // An unknown source leaves the node with an empty path entry. Its children were already removed
  // above.
  SYMTAB.set(CplArray.Append(stack,""),"");
  Main.cfgSet(new object[]{"*ELEM*","TREE"},SYMTAB);
 }
 return Main.cfgGet("*ELEM*");
}
/// <summary>
/// Returns the key of the skey0 axis that matches the point, or -1 when skey0 has no axes or none
/// match. The keys are read as ints.
/// </summary>
public static int cpl_elem_img_get_axis(Vertex3ArrayEx erg, Point3d px, string skey0) {
 int ind = -1;
 // A null filter result is treated as empty, so lookups below yield nothing rather than fail.
 DataItem symvltab2d = cpl_elem_axis_filter(erg);
 if(symvltab2d==null) {symvltab2d = new DataItem();}
 VertexArray axis2d = new VertexArray();
 DataKey element = new DataKey();
 element.set(skey0);
 DataItem di1 = symvltab2d.get(element);
 object[] array1 = new object[0];
 if(di1!=null) {di1.getKeyList(ref array1);}
 array1 = CplArray.Remove(array1,"");
 foreach(int i in array1) {
  VertexArray ax2d1 = new VertexArray();
  if(symvltab2d.get(new object[]{skey0,i},ref ax2d1)) {
   Main.g2d(ref ax2d1);
   axis2d.append(ax2d1);
  }
 }
 // Main.gVlNear picks the vertex nearest px from all axes joined together. Each axis is then
 // compared in 2D against that vertex within the _RNDL tolerance, which stays double.MaxValue when
 // unset. The last axis that compares equal wins.
 if(axis2d.len()>0) {
  Vertex vle1 = Main.gVlNear(axis2d,px);
  foreach(int ax in array1) {
   VertexArray ax2d1 = new VertexArray(vle1);
   VertexArray ax2d21 = new VertexArray();
   symvltab2d.get(new object[]{skey0,ax},ref ax2d21);
   Main.g2d(ref ax2d21);
   double _meps1 = double.MaxValue;
   Main.cfgGet("_RNDL",ref _meps1);
   if(ax2d1.Equal(ax2d21,_meps1)) {
    ind = ax;
   }
  }
 }
 return ind;
}
/// <summary>
/// Returns the keys, without the "FIELD" prefix, of the last outline that contains px and lies one
/// level deeper than stack0. It returns an empty array when nothing matches or when stack0 is
/// compound. For example, stack0 {"A"} and label "FIELD\A\B" give keys {"A","B"}, whose length 2
/// equals 1+1.
/// </summary>
public static string[] cpl_elem_img_get_field(Vertex3ArrayEx erg, Point3d px, string[] stack0) {
 string[] klst = new string[0];
 if(!cpl_elem_field_compoundp(stack0)) {
  for(int i = 0; i<erg.len(); i++) {
   Vertex2ArrayEx erg2 = erg.getVertex2ArrayEx(i);
   for(int ind = 0; ind<erg2.len(); ind++) {
    if(erg2.getVertexArrayEx(ind).getStr().GetType()==typeof(string)) {
     string[] parts1 = erg2.getVertexArrayEx(ind).getStr().Split("\\".ToCharArray());
     string[] keys1 = CplArray.RemoveAt(parts1,0);
     VertexArray vle1 = erg2.getVertexArrayEx(ind).getVl();
     bool is_field1 = "FIELD"==parts1[0];
     bool is_len1 = keys1.Length==stack0.Length+1;
     bool inside1 = Main.gVlPtInside(vle1,px);
     if(is_field1 && is_len1 && inside1) {
      klst = keys1;
     }
    }
   }
  }
 }
 return klst;
}
}}//class,namespace
