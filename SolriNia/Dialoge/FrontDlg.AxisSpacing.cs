using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using SolriNia;
using DalreLor;

namespace SolriNia.Dialoge
{
    /* CSharp Partial Class */
    public partial class FrontDlg
    {
        #region Public

        /// <summary> 同一間隔のレイアウト </summary>
        /// <param name="obj"> 建具ポンタ </param>
        /// <param name="typ"> MULLION or TRANSOM </param>
        /// <param name="mode"> DLO or DIST </param>
        /// <param name="act"> int </param>
        public static void cpl_front_axis_equal(DtaFilePointer obj, string typ, string mode, int act)
        {
            // Gathers the span at act plus the PREV and NEXT indices returned by
            // cpl_front_axis_modifiable, then rewrites their entries in {typ, INT, DIST} by
            // spreading their combined value over them; a null object leaves everything untouched.
            if (obj == null) return;

            object[] vntItem;
            DataItem lstData = new DataItem();

            DataKey dkeyKey = new DataKey();

            // Holds the current spacing for each span index; a missing list starts empty, so spans
            // without a value count as 0 in the sums below.
            dkeyKey.set(new object[] { typ, "INT", "DIST" });
            DataItem lstDist = obj.get(dkeyKey);
            if (lstDist == null) lstDist = new DataItem();

            // This is the number of interior members. Span nbrDefault is the last span, whose
            // closing member (index + 1) is the outer member for mullions and the head for
            // transoms. It stays 0 if the value is absent.
            int nbrDefault = 0;
            vntItem = new object[] { typ + "", "INT", "NBR" };
            obj.lobjGet(vntItem, ref nbrDefault);

            //変更可能なインデックスを取得する
            DataItem vntModDist = cpl_front_axis_modifiable(obj, typ, act);

            //対象と対象の前後のインデックスを出す
            int[] indexLst = new int[0] { };
            // indexLst is built from act, then PREV, then NEXT, and is sorted ascending so the
            // loops visit spans in index order.
            indexLst = CplArray.Append(indexLst, act);

            int[] prev = new int[0] { };
            vntModDist.get("PREV", ref prev);

            int[] next = new int[0] { };
            vntModDist.get("NEXT", ref next);

            if (prev.Length > 0) indexLst = CplArray.Append(indexLst, prev);
            if (next.Length > 0) indexLst = CplArray.Append(indexLst, next);
            Array.Sort(indexLst);

            //モードを出しておく
            double dVal = 0;

            // dVal1 accumulates the spans' current total. dVal2 accumulates the member half-widths
            // bounding them, which DLO mode subtracts to get the clear openings.
            double dVal1 = 0, dVal2 = 0;

            if (typ == "MULLION")
            {
                //DLOモードの初期値を設定する為
                for (int i = 0; i < indexLst.Length; i++)
                {
                    int index = indexLst[i];

                    double wdt1 = 0;
                    // A missing spacing adds nothing to the total.
                    if (lstDist.get(index, ref wdt1)) dVal1 = dVal1 + wdt1;

                    DataKey dkeyWdt = new DataKey();

                    double wdt2 = 0, wdt3 = 0;
                    object[] arrVntVal1 = null;
                    dkeyWdt = new DataKey();
                    dkeyWdt.set(new object[] { typ, "DIFFER", index });

                    // wdt2 is half the width of the member on the low side of the span (member
                    // index). It comes from its DIFFER override when one exists, otherwise from
                    // the outer width for span 0 and the interior width for the rest.
                    arrVntVal1 = Main.lobjDir(obj, dkeyWdt);
                    if (arrVntVal1 != null && arrVntVal1.Length > 0)
                    {
                        vntItem = new object[] { typ, "DIFFER", index, "WIDTH" };
                        if (obj.lobjGet(vntItem, ref wdt1))
                            wdt2 = 0.5 * wdt1;
                    }
                    else
                    {
                        if (index == 0)
                        {
                            vntItem = new object[] { "MULLION", "OUT", "WIDTH" };
                            if (obj.lobjGet(vntItem, ref wdt1))
                                wdt2 = 0.5 * wdt1;
                        }
                        else
                        {
                            vntItem = new object[] { "MULLION", "INT", "WIDTH" };
                            if (obj.lobjGet(vntItem, ref wdt1))
                                wdt2 = 0.5 * wdt1;
                        }

                    }

                    dkeyWdt = new DataKey();
                    // wdt3 is half the width of the member on the high side (member index + 1). It
                    // is chosen the same way, except that the outer width applies when the span is
                    // nbrDefault.
                    dkeyWdt.set(new object[] { typ, "DIFFER", index + 1 });

                    object[] arrVntVal2 = null;
                    arrVntVal2 = Main.lobjDir(obj, dkeyWdt);


                    if (arrVntVal2 != null && arrVntVal2.Length > 0)
                    {
                        vntItem = new object[] { typ, "DIFFER", index + 1, "WIDTH" };
                        if (obj.lobjGet(vntItem, ref wdt1))
                            wdt3 = 0.5 * wdt1;
                    }
                    else
                    {
                        if (nbrDefault == index)
                        {
                            vntItem = new object[] { "MULLION", "OUT", "WIDTH" };
                            if (obj.lobjGet(vntItem, ref wdt1))
                                wdt3 = 0.5 * wdt1;
                        }
                        else
                        {
                            vntItem = new object[] { "MULLION", "INT", "WIDTH" };
                            if (obj.lobjGet(vntItem, ref wdt1))
                                wdt3 = 0.5 * wdt1;
                        }
                    }

                    // lstData keeps, for each span, the part of its centre distance taken up by
                    // its bounding members.
                    lstData.set(index, wdt2 + wdt3);
                    dVal2 = dVal2 + wdt2 + wdt3;
                }

                // DLO gives every span the same clear opening: each span gets its own member
                // allowance plus (total − all allowances) / count, so the sum is unchanged.
                // Example: spans 600 and 400 with allowances 35 and 20 give (1000 − 55) / 2 =
                // 472.5, so the spans become 507.5 and 492.5, each leaving 472.5 clear.
                if (mode == "DLO")
                {

                    //均等配置をして配置
                    double dDist = (dVal1 - dVal2) / indexLst.Length;
                    for (int i = 0; i < indexLst.Length; i++)
                    {
                        int index = indexLst[i];
                        double cuttingDn = 0;
                        if (lstData.get(index, ref cuttingDn))
                        {
                            cuttingDn = cuttingDn + dDist;
                        }
                        lstDist.set(index, cuttingDn);
                    }
                    vntItem = new object[] { typ, "INT", "DIST" };
                    obj.lobjSet(vntItem, lstDist);
                }
                else
                {
                    // Any other mode gives every span the same centre distance; for example, 1000
                    // over two spans becomes 500 each.
                    double dDn = dVal1 / indexLst.Length;

                    for (int i = 0; i < indexLst.Length; i++)
                    {
                        int index = indexLst[i];
                        lstDist.set(index, dDn);
                    }

                    vntItem = new object[3] { typ, "INT", "DIST" };
                    obj.lobjSet(vntItem, lstDist);
                }
            }

            else
            {
                // Transoms follow the same scheme, but span 0 is measured from a sill offset and
                // span nbrDefault closes against the head.
                if (typ == "TRANSOM")
                {
                    // 下桟有無
                    bool booSill = false;
                    int sillNbr = 0;
                    vntItem = new object[] { "TRANSOM", "SILL", "NBR" };

                    // The sill counts as present only when its NBR is exactly 1; a missing value
                    // leaves it absent.
                    if (obj.lobjGet(vntItem, ref sillNbr) && sillNbr == 1) booSill = true;

                    vntItem = new object[] { "TRANSOM", "SILL", "STYLE" };
                    string wdtStl = "";
                    obj.lobjGet(vntItem, ref wdtStl);

                    bool booSillStore = wdtStl == "STORE";

                    // 下桟枠厚み
                    double dSillInset = 0;
                    vntItem = new object[] { "TRANSOM", "SILL", "INSET" };
                    obj.lobjGet(vntItem, ref dSillInset);

                    // 下桟サイズ
                    double dSillSize = 0;
                    vntItem = new object[] { "TRANSOM", "SILL", "WIDTH" };
                    // The sill width is read only when the sill is present, so an absent sill
                    // contributes zero.
                    if (booSill) obj.lobjGet(vntItem, ref dSillSize);

                    // 下桟センターから端までのオフセット値
                    double dSillVal = 0;
                    // dSillVal is subtracted from span 0 before averaging and added back
                    // afterwards. It is zero for a STORE style sill or for no sill, and otherwise
                    // the inset plus half the sill width; for example, inset 10 and width 40 give
                    // 30.
                    if (booSill && booSillStore != false)
                    {
                        dSillVal = 0;
                    }
                    else if (booSill)
                    {
                        dSillVal = dSillInset + 0.5 * dSillSize;
                    }
                    else
                    {
                        dSillVal = 0;
                    }

                    // 上桟有無
                    bool booHed = false;

                    // The head is present only when HEAD NBR is 1; sillNbr is reused as the read
                    // target here.
                    vntItem = new object[] { "TRANSOM", "HEAD", "NBR" };
                    if (obj.lobjGet(vntItem, ref sillNbr))
                    {
                        if (sillNbr == 1) booHed = true;
                    }

                    vntItem = new object[] { "TRANSOM", "HEAD", "STYLE" };
                    wdtStl = "";
                    obj.lobjGet(vntItem, ref wdtStl);

                    // 上桟サイズ
                    double dHedSize = 0;
                    // An absent head contributes no width to the last span.
                    if (booHed)
                    {
                        vntItem = new object[] { "TRANSOM", "HEAD", "WIDTH" };
                        obj.lobjGet(vntItem, ref dHedSize);
                    }
                    else
                    {
                        dHedSize = 0;
                    }

                    // 上桟枠厚み
                    double dHedInset = double.MaxValue;
                    vntItem = new object[] { "TRANSOM", "HEAD", "INSET" };
                    obj.lobjGet(vntItem, ref dHedInset);

                    dVal1 = 0;

                    dVal2 = 0;

                    // The last span's value is taken from cpl_front_dist_to_mode in DIST form,
                    // because the saved list has no nbrDefault entry (see below). Without this
                    // step, that span would enter the sum as 0.
                    DataItem vntAxis = cpl_front_dist_to_mode(obj, "TRANSOM", "DIST");
                    double dDist1 = 0;

                    if (vntAxis.get(nbrDefault, ref dDist1)) lstDist.set(nbrDefault, dDist1);

                    for (int i = 0; i < indexLst.Length; i++)
                    {
                        int index = indexLst[i];

                        double dDist2 = 0;
                        lstDist.get(index, ref dDist2);

                        // Span 0 enters the total without the sill offset, which is restored when
                        // the results are written.
                        if (index == 0)
                        {
                            dDist2 = dDist2 - dSillVal;
                        }

                        dVal1 = dVal1 + dDist2;

                        double wdtVal1 = 0;
                        DataKey dkeyWdt = new DataKey();
                        dkeyWdt.set(new object[] { typ, "DIFFER", index });
                        object[] arrVntVal = Main.lobjDir(obj, dkeyWdt);

                        // The low-side allowance is half the sill width for span 0, which is zero
                        // when no sill was read. For other spans it is half the member's DIFFER
                        // width, or else half the interior width.
                        if (index == 0)
                        {
                            wdtVal1 = 0.5 * dSillSize;
                        }
                        else if (arrVntVal != null && arrVntVal.Length > 0)
                        {
                            vntItem = new object[] { typ, "DIFFER", index, "WIDTH" };
                            if (obj.lobjGet(vntItem, ref dVal))
                                wdtVal1 = 0.5 * dVal;
                        }
                        else
                        {
                            vntItem = new object[] { "TRANSOM", "INT", "WIDTH" };
                            if (obj.lobjGet(vntItem, ref dVal))
                                wdtVal1 = 0.5 * dVal;
                        }

                        double wdtVal2 = 0;
                        dkeyWdt = new DataKey();
                        dkeyWdt.set(new object[] { typ, "DIFFER", index + 1 });

                        object[] arrVntVal2 = Main.lobjDir(obj, dkeyWdt);

                        // The high-side allowance is half the head width for the last span. For
                        // other spans it is half the DIFFER width of member index + 1, or else
                        // half the interior width.
                        if (index == nbrDefault)
                        {
                            wdtVal2 = 0.5 * dHedSize;
                        }
                        else if (arrVntVal2 != null && arrVntVal2.Length > 0)
                        {
                            vntItem = new object[] { typ, "DIFFER", index + 1, "WIDTH" };
                            if (obj.lobjGet(vntItem, ref dVal))
                                wdtVal2 = 0.5 * dVal;
                        }
                        else
                        {
                            vntItem = new object[] { "TRANSOM", "INT", "WIDTH" };
                            if (obj.lobjGet(vntItem, ref dVal))
                                wdtVal2 = 0.5 * dVal;
                        }
                        lstData.set(index, wdtVal1 + wdtVal2);
                        dVal2 = dVal2 + wdtVal1 + wdtVal2;
                    }

                    // Equal clear openings are computed as in the mullion branch, and span 0 gets
                    // the sill offset back so its stored value is on the same basis it was read
                    // on.
                    if (mode == "DLO")
                    {
                        //均等配置をして配置

                        double dDn = (dVal1 - dVal2) / indexLst.Length;

                        for (int i = 0; i < indexLst.Length; i++)
                        {
                            int index = indexLst[i];
                            double cuttingDn = 0;
                            if (lstData.get(index, ref cuttingDn))
                            {
                                cuttingDn = cuttingDn + dDn;
                            }

                            if (index == 0)
                            {
                                cuttingDn = cuttingDn + dSillVal;
                            }

                            lstDist.set(index, cuttingDn);
                        }

                        // The last span's entry is removed before saving, so the saved list holds
                        // no value for span nbrDefault.
                        lstDist.set(nbrDefault, null);
                        vntItem = new object[] { typ, "INT", "DIST" };
                        obj.lobjSet(vntItem, lstDist);
                    }
                    else
                    {
                        //均等配置をして配置
                        double dDn = dVal1 / indexLst.Length;
                        // Equal centre distances: the sum is split evenly with the sill offset
                        // excluded, and the offset is added back to span 0. Example: spans 730 and
                        // 500 with offset 30 sum to 1200, which gives 630 and 600.
                        for (int i = 0; i < indexLst.Length; i++)
                        {
                            int index = indexLst[i];
                            if (index == 0)
                            {
                                lstDist.set(index, dDn + dSillVal);
                            }
                            else
                            {
                                lstDist.set(index, dDn);
                            }
                        }

                        lstDist.set(nbrDefault, null);
                        vntItem = new object[] { typ, "INT", "DIST" };
                        obj.lobjSet(vntItem, lstDist);
                    }

                }
            }
        }

        /// <summary> オーバラップ量のチェック </summary>
        /// <param name="obj"> 建具ポンタ </param>
        /// <param name="side"> HEAD,LEFT,RIGHT </param>
        /// <returns> double </returns>
        public static double cpl_front_chk_gap(DtaFilePointer obj, string side)
        {
            // Any side other than HEAD, LEFT or RIGHT becomes an empty string; then no side value
            // is read and gapVal stays −1.
            if (obj == null) return 0;
            if (side != "HEAD" && side != "LEFT" && side != "RIGHT") side = "";

            object[] vntItem;

            // 指定サイドの値を取得しておく
            double gapVal = -1;
            if (side.Length > 0)
            {
                vntItem = new object[] { "GAP", side };
                obj.lobjGet(vntItem, ref gapVal);
            }

            // 左×上×右の値を取っておく
            double gapLeft = -1;
            // Side gaps that are not stored read as −1.
            vntItem = new object[] { "GAP", "LEFT" };
            obj.lobjGet(vntItem, ref gapLeft);

            double gapRight = -1;
            vntItem = new object[] { "GAP", "RIGHT" };
            obj.lobjGet(vntItem, ref gapRight);

            double gapHead = -1;
            vntItem = new object[] { "GAP", "HEAD" };
            obj.lobjGet(vntItem, ref gapHead);

            // 外形を見てタングが付いてるかチェックする
            Ename ename = new Ename();
            VertexArray vxs1 = new VertexArray();

            // The outline is computed only when Main.editObj succeeds for FRONT. Otherwise vxs1
            // stays empty and neither side counts as having a tang.
            if (Main.editObj(ref ename, "FRONT"))
            {
                vxs1 = cpl_front_calc_outl(obj, false);
            }

            bool tangRight = false;
            bool tangLeft = false;

            if (vxs1.len() > 0)
            {
                // The right side is tested on outline vertices 2 and 3, and the left side on
                // vertices 1 and 2, each with the p2 point of the first vertex.
                tangRight = Main.gVxIsTang(vxs1.getVertex(2), vxs1.getVertex(3), vxs1.getVertex(2).p2);
                tangLeft = Main.gVxIsTang(vxs1.getVertex(1), vxs1.getVertex(2), vxs1.getVertex(1).p2);
            }

            // 値生成部
            double gapRet = -1;

            // Nothing is written, and −1 is returned, when the head, right and left gaps are
            // already equal.
            if (gapHead != gapRight || gapRight != gapLeft)
            {

                // With tangs on both sides, all three gaps are made equal, using the requested
                // side's value if one was read and otherwise the largest of the three. Example:
                // left 5, right 8, head 3 and no side give 8 on every side.
                if (tangRight && tangLeft != false)
                {
                    //左右の値を取っておく

                    if (gapVal != -1)
                    {
                        gapRet = gapVal;
                    }
                    else
                    {
                        gapRet = Math.Max(gapLeft, gapRight);
                        gapRet = Math.Max(gapRet, gapHead);
                    }

                    vntItem = new object[] { "GAP", "HEAD" };
                    obj.lobjSet(vntItem, gapRet);

                    vntItem = new object[] { "GAP", "LEFT" };
                    obj.lobjSet(vntItem, gapRet);

                    vntItem = new object[] { "GAP", "RIGHT" };
                    obj.lobjSet(vntItem, gapRet);
                }
                else if (tangRight && gapHead != gapLeft)
                {
                    //左右の値を取っておく
                    if (gapVal != -1)
                    {
                        // With only a right tang and head differing from left, head and left get
                        // the requested side's gap or else the larger of the two; the right gap is
                        // left as stored.
                        gapRet = gapVal;
                    }
                    else
                    {
                        gapRet = Math.Max(gapLeft, gapHead);
                    }

                    vntItem = new object[] { "GAP", "HEAD" };
                    obj.lobjSet(vntItem, gapRet);

                    vntItem = new object[] { "GAP", "LEFT" };
                    obj.lobjSet(vntItem, gapRet);
                }
                else if (tangLeft && gapHead != gapRight)
                {
                    //左右の値を取っておく
                    if (gapVal != -1)
                    {
                        // With only a left tang and head differing from right, head and right get
                        // the requested side's gap or else the larger of the two; the left gap is
                        // left as stored.
                        gapRet = gapVal;
                    }
                    else
                    {
                        gapRet = Math.Max(gapRight, gapHead);
                    }

                    vntItem = new object[] { "GAP", "HEAD" };
                    obj.lobjSet(vntItem, gapRet);

                    vntItem = new object[] { "GAP", "RIGHT" };
                    obj.lobjSet(vntItem, gapRet);
                }
            }

            // Returns the value written, or −1 when no case applied.
            return gapRet;
        }

        /// <summary>
        /// Runs the layer dialog for a FRONT object and, when the dialog returns 1, merges the
        /// configured layer list into the object's SETTING/LAYER data. It returns 1 on that path
        /// and 0 otherwise, including for a null object.
        /// </summary>
        public static int ath_front_layer(DtaFilePointer obj)
        {
            if (obj == null) return 0;

            DataKey dKey = new DataKey();
            dKey.set(new object[] { "SETTING", "LAYER" });

            DataItem lstData = obj.get(dKey);
            if (lstData == null) lstData = new DataItem();

            // Before the dialog opens, the layer data is tagged with TYPE FRONT and passed through
            // Main.objGen and Main.matObjLayerInit.
            lstData.set("TYPE", "FRONT");

            Main.objGen(ref lstData, 0);
            Main.matObjLayerInit(lstData);

            AthDlgEnv dlgEnv = new AthDlgEnv
            {
                typ = "FRONT"
            };

            if (MfcDlg.Layer(dlgEnv) == 1)
            {
                object[] vntIndex;
                vntIndex = new object[] { "*ATH_OBJ_LAY*", "IS_LAY" };

                // IS_LAY chooses the configuration list: 0 selects LAY_SYS, 1 selects LAY_MAT, and
                // any other value selects LAY_OWN, including the int.MaxValue left when the
                // setting is missing.
                int isLayVal = int.MaxValue;
                Main.cfgGet(vntIndex, ref isLayVal);
                if (isLayVal == 0)
                {
                    vntIndex = new object[] { "*ATH_OBJ_LAY*", "LAY_SYS" };
                }
                else if (isLayVal == 1)
                {
                    vntIndex = new object[] { "*ATH_OBJ_LAY*", "LAY_MAT" };
                }
                else
                {
                    vntIndex = new object[] { "*ATH_OBJ_LAY*", "LAY_OWN" };
                }
                DataItem layList = Main.cfgGet(vntIndex);

                dKey = new DataKey();
                dKey.set(new object[] { "SETTING", "LAYER" });

                DataItem mergeData = new DataItem();
                if (obj != null)
                {
                    mergeData = obj.get(dKey);
                    if (mergeData == null) mergeData = new DataItem();
                }

                // The chosen list is merged into the current SETTING/LAYER data with mergeFrom's
                // true flag and written back, and the IS_LAY choice is then stored beside it.
                mergeData.mergeFrom(layList, true);
                obj.set(dKey, mergeData);

                vntIndex = new object[] { "SETTING", "LAYER", "IS_LAY" };
                obj.lobjSet(vntIndex, isLayVal);

                return 1;
            }
            return 0;
        }

        /// <summary> 割付け寸法を千鳥に考慮して変換 </summary>
        /// <param name="obj"> 建具ポンタ </param>
        /// <param name="typ"> string </param>
        /// <param name="mode"> DIST,DLO,AXIS </param>
        /// <param name="dist_lst"> 値ハッシュ </param>
        /// <returns> 成否 </returns>
        public static DataItem cpl_front_dist_from_mode(DtaFilePointer obj, string typ, string mode, DataItem dist_lst)
        {
            object[] vntItem;
            DataItem lstRet = new DataItem();
            DataItem lstTemp = new DataItem();

            // A null object or list yields an empty result. In DIST and DLO modes the returned
            // object is dist_lst itself, updated in place; in AXIS and PROP modes a new list is
            // returned.
            if (obj == null || dist_lst == null) return lstRet;

            if (typ == "MULLION")
            {
                //外縦枠の値
                double Dn1 = double.MaxValue;
                // The outer and interior widths default to double.MaxValue when they are not
                // stored.
                vntItem = new object[] { "MULLION", "OUT", "WIDTH" };
                obj.lobjGet(vntItem, ref Dn1);

                //内縦枠の値
                double Dn2 = double.MaxValue;
                vntItem = new object[] { "MULLION", "INT", "WIDTH" };
                obj.lobjGet(vntItem, ref Dn2);

                //配置された中縦枠

                int nbrDist = int.MaxValue;
                object[] keyLst = new object[0];

                if (dist_lst != null)
                {
                    dist_lst.getKeyList(ref keyLst);
                }

                // nbrDist takes the only key. With several keys it takes the larger of the last
                // two in key-list order, because the last loop pass whose key is an int wins; it
                // is not the maximum over all keys.
                if (keyLst.Length == 1)
                {
                    nbrDist = (int)keyLst[0];
                }
                else if (keyLst.Length > 1)
                {
                    for (int i = 0; i < keyLst.Length - 1; i++)
                    {
                        if (keyLst[i].GetType() == typeof(int))
                        {
                            nbrDist = Math.Max((int)keyLst[i], (int)keyLst[i + 1]);
                        }
                    }
                }

                if (mode == "DIST")
                {
                    // For mullions, DIST input is returned unchanged.
                    lstRet = dist_lst;
                }
                else if (mode == "DLO")
                {
                    //格子番号
                    keyLst = new object[0];
                    if (dist_lst != null)
                    {
                        dist_lst.getKeyList(ref keyLst);
                    }
                    // Spans are addressed by position i from 0 to count − 1; the key values
                    // themselves are not used.
                    for (int i = 0; i < keyLst.Length; i++)
                    {
                        int index = i;
                        bool booVal;

                        //既存の中縦枠かチェックする
                        booVal = false;
                        DataKey dkeyMf = new DataKey();
                        dkeyMf.set(new object[] { "MULLION", "DIFFER", index });
                        // The low-side member width is its DIFFER override, otherwise the outer
                        // width for span 0 and the interior width for the rest. Full widths are
                        // read here and halved in the sum.
                        if (Main.lobjDir(obj, dkeyMf) != null && Main.lobjDir(obj, dkeyMf).Length > 0)
                        {
                            booVal = true;
                        }

                        double wdt1 = 0;
                        if (booVal)
                        {
                            vntItem = new object[] { "MULLION", "DIFFER", index, "WIDTH" };
                            obj.lobjGet(vntItem, ref wdt1);
                        }
                        else
                        {
                            if (index == 0)
                            {
                                wdt1 = Dn1;
                            }
                            else
                            {
                                wdt1 = Dn2;
                            }
                        }

                        //既存の中縦枠かチェックする
                        booVal = false;
                        dkeyMf = new DataKey();
                        dkeyMf.set(new object[] { "MULLION", "DIFFER", index + 1 });
                        if (Main.lobjDir(obj, dkeyMf) != null && Main.lobjDir(obj, dkeyMf).Length > 0)
                        {
                            booVal = true;
                        }

                        double wdt2 = 0;
                        if (booVal)
                        {
                            vntItem = new object[] { "MULLION", "DIFFER", index + 1, "WIDTH" };
                            obj.lobjGet(vntItem, ref wdt2);
                        }
                        else
                        {
                            // On the high side, the outer width is used when the span is nbrDist.
                            if (nbrDist == index)
                            {
                                wdt2 = Dn1;
                            }
                            else
                            {
                                wdt2 = Dn2;
                            }
                        }

                        double dVal = 0;
                        dist_lst.get(index, ref dVal);
                        // A clear opening becomes a centre distance by adding half of each
                        // bounding member; for example, DLO 500 with outer 50 and interior 20
                        // becomes 535.
                        dVal = dVal + 0.5 * wdt1 + 0.5 * wdt2;
                        dist_lst.set(index, dVal);
                    }
                    lstRet = dist_lst;
                }
                else if (mode == "AXIS")
                {

                    //格子番号
                    keyLst = new object[0];
                    if (dist_lst != null)
                    {
                        dist_lst.getKeyList(ref keyLst);
                        // AXIS input holds positions, so the sorted keys are copied to int[] to
                        // allow neighbouring ones to be subtracted.
                        Array.Sort(keyLst);
                    }

                    int[] lstIdx = new int[keyLst.Length];
                    if (keyLst.Length > 0)
                    {
                        keyLst.CopyTo(lstIdx, 0);
                    }


                    lstTemp = new DataItem();

                    // Each pair of neighbouring positions gives a distance stored under the lower
                    // key, so n positions yield n − 1 spans. Example: {0: 0, 1: 500, 2: 1200}
                    // becomes {0: 500, 1: 700}.
                    while (lstIdx.Length > 1)
                    {
                        double dVal = 0;
                        double dVal1 = 0, dVal2 = 0;

                        dist_lst.get(lstIdx[1], ref dVal1);
                        dist_lst.get(lstIdx[0], ref dVal2);
                        dVal = dVal1 - dVal2;
                        lstTemp.set(lstIdx[0], dVal);
                        lstIdx = CplArray.RemoveAt(lstIdx, 0);
                    }

                    lstRet = lstTemp;
                }
            }
            else if (typ == "TRANSOM")
            {
                //格子段数
                double cntVal = 0;
                vntItem = new object[] { "TRANSOM", "INT", "NBR" };
                obj.lobjGet(vntItem, ref cntVal);
                // cntVal = interior count + 1, which is the member index of the head among the
                // DIFFER overrides.
                cntVal++;

                // 下桟がオーバーライドされてるか

                DataKey dkeyWdt = new DataKey();
                dkeyWdt.set(new object[] { "TRANSOM", "DIFFER", 0 });
                object[] arrVntCell = Main.lobjDir(obj, dkeyWdt);

                double dVal = 0;
                // dVal is the sill width; a DIFFER override at member 0 is taken before the SILL
                // width.
                if (arrVntCell != null && arrVntCell.Length > 0)
                {
                    vntItem = new object[] { "TRANSOM", "DIFFER", 0, "WIDTH" };
                    obj.lobjGet(vntItem, ref dVal);
                }
                else
                {
                    vntItem = new object[] { "TRANSOM", "SILL", "WIDTH" };
                    obj.lobjGet(vntItem, ref dVal);
                }

                // 上桟がオーバーライドされてるか
                dkeyWdt = new DataKey();
                dkeyWdt.set(new object[] { "TRANSOM", "DIFFER", cntVal });
                arrVntCell = Main.lobjDir(obj, dkeyWdt);

                double dVal2 = 0;
                if (arrVntCell != null && arrVntCell.Length > 0)
                {
                    vntItem = new object[] { "TRANSOM", "DIFFER", cntVal, "WIDTH" };
                    obj.lobjGet(vntItem, ref dVal2);
                }
                else
                {
                    vntItem = new object[] { "TRANSOM", "HEAD", "WIDTH" };
                    obj.lobjGet(vntItem, ref dVal2);
                }

                double dVal3 = 0;
                vntItem = new object[] { "TRANSOM", "INT", "WIDTH" };
                obj.lobjGet(vntItem, ref dVal3);

                // 下桟有無
                bool booSill = false;
                int sillNbr = 0;
                vntItem = new object[] { "TRANSOM", "SILL", "NBR" };
                if (obj.lobjGet(vntItem, ref sillNbr) && sillNbr == 1) booSill = true;

                vntItem = new object[] { "TRANSOM", "SILL", "STYLE" };
                string wdtStl = "";
                obj.lobjGet(vntItem, ref wdtStl);

                bool booSillStore = wdtStl == "STORE";

                // 下桟のオーバーハング
                double gapSillVal = 0;
                vntItem = new object[] { "GAP", "SILL" };
                obj.lobjGet(vntItem, ref gapSillVal);

                // 下桟枠厚み
                double dSillInset = 0;
                vntItem = new object[] { "TRANSOM", "SILL", "INSET" };
                obj.lobjGet(vntItem, ref dSillInset);

                // 下桟センターから端までのオフセット値
                double dSillVal = 0;
                // Here dSillVal is zero for a STORE sill, the inset for any other sill, and the
                // negated SILL gap when there is no sill.
                if (booSill && booSillStore != false)
                {
                    dSillVal = 0;
                }
                else if (booSill)
                {
                    dSillVal = dSillInset;
                }
                else
                {
                    dSillVal = -gapSillVal;
                }

                // 上桟有無
                bool booHed = false;
                int hedNbr = 0;
                vntItem = new object[] { "TRANSOM", "HEAD", "NBR" };
                if (obj.lobjGet(vntItem, ref hedNbr))
                {
                    if (hedNbr == 1) booHed = true;
                }


                vntItem = new object[] { "TRANSOM", "HEAD", "STYLE" };
                wdtStl = "";
                obj.lobjGet(vntItem, ref wdtStl);

                bool booHedStore = wdtStl == "STORE";

                // 上桟のオーバーハング
                double gapHedVal = 0;
                vntItem = new object[] { "GAP", "HEAD" };
                obj.lobjGet(vntItem, ref gapHedVal);

                // 上桟枠厚み
                double dHedInset = 0;
                vntItem = new object[] { "TRANSOM", "HEAD", "INSET" };
                obj.lobjGet(vntItem, ref dHedInset);

                int nbrDist2 = 0;

                object[] keyList = new object[0];

                if (dist_lst != null)
                {
                    dist_lst.getKeyList(ref keyList);
                }

                // nbrDist2 is picked as in the mullion branch, but defaults to 0.
                if (keyList.Length == 1)
                {
                    nbrDist2 = (int)keyList[0];

                }
                else if (keyList.Length > 1)
                {
                    for (int i = 0; i < keyList.Length - 1; i++)
                    {
                        if (keyList[i].GetType() == typeof(int))
                        {
                            nbrDist2 = Math.Max((int)keyList[i], (int)keyList[i + 1]);
                        }
                    }
                }

                if (mode == "DLO")
                {
                    int NbrDist = int.MaxValue;

                    keyList = new object[0];

                    if (dist_lst != null)
                    {
                        dist_lst.getKeyList(ref keyList);
                    }

                    if (keyList.Length == 1)
                    {
                        NbrDist = (int)keyList[0];

                    }
                    else if (keyList.Length > 1)
                    {
                        for (int i = 0; i < keyList.Length - 1; i++)
                        {
                            if (keyList[i].GetType() == typeof(int))
                            {
                                NbrDist = Math.Max((int)keyList[i], (int)keyList[i + 1]);
                            }
                        }
                    }
                    // DLO drops the entry for the last span before converting, choosing it like
                    // nbrDist2 but with a default of int.MaxValue, so that span is not returned.
                    dist_lst.set(NbrDist, null);

                    keyList = new object[0];

                    if (dist_lst != null)
                    {
                        dist_lst.getKeyList(ref keyList);
                    }

                    for (int i = 0; i < keyList.Length; i++)
                    {
                        int index = i;

                        bool booVal;

                        //既存の中横枠かチェックする
                        booVal = false;
                        DataKey dkeyMf = new DataKey();
                        dkeyMf.set(new object[] { "TRANSOM", "DIFFER", index });
                        if (Main.lobjDir(obj, dkeyMf) != null && Main.lobjDir(obj, dkeyMf).Length > 0)
                        {
                            booVal = true;
                        }

                        double wdt1 = 0;
                        // For span 0, the low-side allowance is the full sill width plus dSillVal
                        // for a non-STORE sill, and zero otherwise. Other spans use half the
                        // member's DIFFER width, or else half the interior width.
                        if (index == 0)
                        {
                            if (booSill && booSillStore != false)
                            {
                                wdt1 = 0;
                            }
                            else if (booSill)
                            {
                                wdt1 = dVal + dSillVal;
                            }
                            else
                            {
                                wdt1 = 0;
                            }
                        }
                        else
                        {
                            if (booVal)
                            {
                                vntItem = new object[] { "TRANSOM", "DIFFER", index, "WIDTH" };
                                obj.lobjGet(vntItem, ref wdt1);
                                wdt1 = 0.5 * wdt1;
                            }
                            else
                            {
                                wdt1 = 0.5 * dVal3;
                            }
                        }

                        //既存の中横枠かチェックする
                        booVal = false;
                        dkeyMf = new DataKey();
                        dkeyMf.set(new object[] { "TRANSOM", "DIFFER", index + 1 });
                        if (Main.lobjDir(obj, dkeyMf) != null && Main.lobjDir(obj, dkeyMf).Length > 0)
                        {
                            booVal = true;
                        }

                        // The high side uses half the DIFFER width of member index + 1, or else
                        // half the interior width; the head width is not used in this mode.
                        double wdt2 = 0;
                        if (booVal)
                        {
                            vntItem = new object[] { "TRANSOM", "DIFFER", index + 1, "WIDTH" };
                            obj.lobjGet(vntItem, ref wdt2);
                            wdt2 = 0.5 * wdt2;
                        }
                        else
                        {
                            wdt2 = 0.5 * dVal3;
                        }

                        double dist2 = 0;

                        dist_lst.get(index, ref dist2);
                        // Example: span 0 with DLO 600, sill width 40, inset 10 and interior width
                        // 30 becomes 600 + 50 + 15 = 665.
                        dist2 = dist2 + wdt1 + wdt2;
                        dist_lst.set(index, dist2);
                    }
                    lstRet = dist_lst;

                }
                else if (mode == "DIST")
                {
                    keyList = new object[0];

                    if (dist_lst != null)
                    {
                        dist_lst.getKeyList(ref keyList);
                    }

                    for (int i = 0; i < keyList.Length; i++)
                    {
                        int index = i;

                        // double.MaxValue marks an entry to remove; spans after 0 that have no
                        // stored value keep it and are set to null.
                        double dist = double.MaxValue;
                        if (index == 0)
                        {
                            // Span 0 is shifted by the sill: it loses half the sill width for a
                            // STORE sill, gains the inset plus half the width for any other sill,
                            // and changes by the negated SILL gap when there is no sill. Example:
                            // 600 with inset 10 and width 40 becomes 630.
                            if (booSill && booSillStore != false)
                            {
                                dist_lst.get(index, ref dist);
                                dist = dist - 0.5 * dVal;
                            }
                            else if (booSill)
                            {
                                dist_lst.get(index, ref dist);
                                dist = dist + dSillVal + 0.5 * dVal;
                            }
                            else
                            {
                                dist_lst.get(index, ref dist);
                                dist = dist + dSillVal;
                            }
                        }
                        else if (index == nbrDist2)
                        {
                            // The last span, nbrDist2, is removed.
                            dist = double.MaxValue;
                        }
                        else
                        {
                            dist_lst.get(index, ref dist);
                        }

                        if (dist != double.MaxValue)
                        {
                            dist_lst.set(index, dist);
                        }
                        else
                        {
                            dist_lst.set(index, null);
                        }
                    }
                    lstRet = dist_lst;
                }
                else if (mode == "AXIS" || mode == "PROP")
                {
                    double dVal4 = 0;

                    // AXIS and PROP start from position 0. For a non-STORE sill, that position is
                    // moved back by half the sill width and the inset, which undoes the DIST-mode
                    // shift.
                    dist_lst.get(0, ref dVal4);
                    if (!(booSill && booSillStore != false))
                    {
                        if (booSill) dVal4 = dVal4 - 0.5 * dVal - dSillVal;
                    }

                    int nbr = 0; //格子番号

                    keyList = new object[0];

                    if (dist_lst != null)
                    {
                        dist_lst.getKeyList(ref keyList);
                    }

                    // The loop runs count − 2 times, so with keys 0..n−1 it emits spans 0..n−3 and
                    // never reads the final position; two or fewer keys give an empty result.
                    // Example: {0: 40, 1: 640, 2: 1300, 3: 2000} with sill width 40 and inset 10
                    // starts at 10 and yields {0: 630, 1: 660}.
                    for (int i = 0; i < keyList.Length - 2; i++)
                    {

                        nbr += 1;

                        double Dist = 0;
                        dist_lst.get(nbr, ref Dist);
                        Dist = Dist - dVal4;

                        int key1 = (nbr - 1);

                        lstTemp.set(key1, Dist);

                        dist_lst.get(nbr, ref dVal4);
                    }

                    lstRet =lstTemp;
                }
            }

            return lstRet;
        }

        /// <summary>格子関数</summary>
        /// <param name="obj">建具ポインタ</param>
        /// <param name="_class">格子の種類</param>
        /// <param name="left">整数</param>
        /// <param name="sill">整数</param>
        /// <returns></returns>
        public static int[] cpl_front_cell_base(DtaFilePointer obj, string _class, int left, int sill)
        {
            // Returns null for a null object. Otherwise it returns a flat array of column and row
            // pairs, possibly empty, for every cell of _class whose cpl_front_cell_own result
            // contains the pair {left, sill}.
            if (obj == null) return null;
            object[] vntItem;

            int[] targetDist = new int[0];

            DataKey dkeyCell = new DataKey();
            dkeyCell.set(new object[] { _class });

            // Children of {_class} are column indices and children of {_class, column} are row
            // indices; foreach unboxes each one as int.
            object[] arrVntColm = Main.lobjDir(obj, dkeyCell);

            if (arrVntColm != null && arrVntColm.Length > 0)
            {

                foreach (int indexC in arrVntColm)
                {
                    dkeyCell = new DataKey();
                    dkeyCell.set(new object[] { _class, indexC });
                    object[] arrVntCell = Main.lobjDir(obj, dkeyCell);

                    if (arrVntCell != null && arrVntCell.Length > 0)
                    {
                        foreach (int indexR in arrVntCell)
                        {
                            vntItem = new object[] { _class, indexC, indexR, "VER" };

                            int verVal = 0;
                            // VER and HOR default to 0 when not stored, and they are passed to
                            // cpl_front_cell_own in HOR, VER order.
                            obj.lobjGet(vntItem, ref verVal);

                            vntItem = new object[] { _class, indexC, indexR, "HOR" };
                            int horVal = 0;
                            obj.lobjGet(vntItem, ref horVal);

                            int[][] arr2Struct = cpl_front_cell_own(obj, _class, indexC, indexR, horVal, verVal);

                            int[] structLst = new int[] { left, sill };

                            if (arr2Struct.Length > 0 && CplArray.Contains(arr2Struct, structLst))
                            {
                                // Each match appends two ints, so matches at (1, 0) and (2, 3)
                                // give {1, 0, 2, 3}.
                                targetDist = CplArray.Append(targetDist, new int[] { indexC, indexR });
                            }
                        }
                    }
                }
            }

            return targetDist;
        }

        #endregion
    }
}
