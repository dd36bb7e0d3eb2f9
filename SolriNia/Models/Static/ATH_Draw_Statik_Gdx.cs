/*
 * Draws a beam model into a Gdx view: the beam, its supports, its loads and chained dimension
 * lines. The beam lies along x, or along y when the model's m_euler is 1. DrawGdxStatik is the
 * entry point and draws the beam first, because that routine sets m_bar_length and
 * m_gdw_window_height; every later symbol, arrow, offset and text height is scaled from them.
 * setAktiv picks one element to highlight, and each drawing loop sets the shared flag m_actuell
 * before an element so the line, polygon and text helpers choose their color from it. In the
 * horizontal mode, sorted breakpoint arrays built with addValue feed the dimension chains.
 */
using System;
using System.Linq;
using DalreLor;
using SolriNia.Models.Static;

namespace SolriNia.Models.Static
{ 
    /// <summary>
    /// Keeps drawing state between calls: the length and view size of the last beam drawn, the unit
    /// mode, the largest force and the highlight selection. One instance therefore has to draw the
    /// parts of a model in the order DrawGdxStatik uses.
    /// </summary>
    public class ATH_Draw_Statik_Gdx
    {
        // members
        private double m_bar_length;
        /// <summary>
        /// Width and height are derived from the beam length in drawGdxTraeger or
        /// drawGdxTraegerEuler, which also set m_bar_length. The height is the unit for symbol
        /// sizes: supports use height/16 and height/8, arrowheads height/32 and height/128,
        /// dimension ticks height/64.
        /// </summary>
        private double m_gdx_window_width;
        private double m_gdw_window_height;
        /// <summary>
        /// Category flags written only by setAktiv. After a call with type 0 to 4, exactly one of
        /// them or m_beam_act is true, which tells the loops what kind of element m_index_welche
        /// refers to. They start false, with m_beam_act true.
        /// </summary>
        private bool m_support_act;
        private bool m_pointload_act;
        private bool m_distributedload_act;
        private bool m_trapezload_act;
        /// <summary>
        /// Highlight switch read by DrawGdxLine, DrawGdxVl and the force text helpers. The loops
        /// set it just before an element and reset it to false afterwards, so the highlight color
        /// does not spread to the next element.
        /// </summary>
        private bool m_actuell;
        /// <summary>
        /// True only while the beam line itself is drawn, so DrawGdxLine gives that line
        /// m_beam_color when it is not highlighted.
        /// </summary>
        private bool m_beam;
        /// <summary>
        /// Index given to setAktiv. It is compared directly with the support loop index. In the
        /// horizontal mode, for loads it is first mapped through findPointindex,
        /// findDistributedindex or findTrapezindex.
        /// </summary>
        private int m_index_welche;
        /// <summary>
        /// Set from the unit query at the start of each horizontal draw. It switches the output
        /// unit and format, and makes getKraft, getDistributed and the text helpers scale force
        /// values.
        /// </summary>
        private bool m_is_imperial = false;

        /// <summary>
        /// Height-to-width ratio of the view. In the horizontal mode the height is length*1.2*3/7;
        /// in the vertical mode the width is length*1.2 divided by it. Arrow lengths use it too, so
        /// changing it resizes arrows along with the view.
        /// </summary>
        public double m_verhaeltnis = 3.0 / 7.0;
        /// <summary>
        /// Largest force, the divisor for arrow lengths. It is replaced by mystatik.getMaximumFz()
        /// at the start of each horizontal draw, and DrawGdxLoad substitutes 1000 when it is below
        /// 0.001.
        /// </summary>
        private double maximal_fz = 500;

        /// <summary>
        /// The beam is the highlighted category until setAktiv chooses another one.
        /// </summary>
        private Boolean m_beam_act = true;

        /// <summary>
        /// Default divisor for text height, which is view height divided by this value. Each text
        /// call passes it to Main.cfgGet with the key shown there, which may replace it. With a
        /// view height of 3.6 and a divisor of 24, the text is 0.15 high.
        /// </summary>
        private double m_text_teiler = 24;

        /// <summary>
        /// Colors for ordinary lines and for the beam line. mycolor is scratch state that each
        /// helper overwrites before use.
        /// </summary>
        Gdx.color m_standard_color = Gdx.color.COLOR_AUX;
        Gdx.color m_beam_color = Gdx.color.COLOR_AXIS;

        Gdx.color mycolor = Gdx.color.COLOR_AUX;

        /// <summary>
        /// Output unit and format for dimension texts, reset on each horizontal draw: inch with the
        /// stacked architectural format in imperial mode, otherwise meter with the standard format.
        /// </summary>
        lUnit m_ausgabeeinheit
                = lUnit.LUNIT_METER;

        lFormat m_ausgabeformat
                = lFormat.LFORMAT_STANDARD;



        public void test(ATH_STD_Statik mystatik)
        {
        }

        /// <summary>
        /// Chooses what the next draw highlights. Type 0 sets m_beam_act, 1 m_support_act, 2
        /// m_pointload_act, 3 m_distributedload_act and 4 m_trapezload_act, clearing the other
        /// four. index is the element's number within that kind. Any other type leaves all flags as
        /// they were but still stores the index.
        /// </summary>
        public void setAktiv(int type, int index)
        {
            switch(type)
            {
                case 0:
                    m_beam_act = true;
                    m_support_act = false;
                    m_pointload_act = false;
                    m_distributedload_act = false;
                    m_trapezload_act = false;
                    break;

                case 1:
                    m_beam_act = false;
                    m_support_act = true;
                    m_pointload_act = false;
                    m_distributedload_act = false;
                    m_trapezload_act = false;
                    break;

                case 2:
                    m_beam_act = false;
                    m_support_act = false;
                    m_pointload_act = true;
                    m_distributedload_act = false;
                    m_trapezload_act = false;
                    break;

                case 3:
                    m_beam_act = false;
                    m_support_act = false;
                    m_pointload_act = false;
                    m_distributedload_act = true;
                    m_trapezload_act = false;
                    break;

                case 4:
                    m_beam_act = false;
                    m_support_act = false;
                    m_pointload_act = false;
                    m_distributedload_act = false;
                    m_trapezload_act = true;
                    break;
            }
            m_index_welche = index;
        }
        /// <summary>
        /// Redraws the whole model from its current data. m_euler 0 builds the horizontal view step
        /// by step and 1 builds the vertical one. Any other value only clears the view.
        /// </summary>
        public void DrawGdxStatik(Gdx mygdx, ATH_STD_Statik mystatik)
        {
            mygdx.clear();

            // Horizontal mode: the beam lies on the x axis from 0 to its length, with supports
            // drawn below it and loads above it.
            if (mystatik.m_euler == 0)
            {

                // Has to be read before any load is drawn, because every arrow length and force
                // text position divides by it.
                maximal_fz = mystatik.getMaximumFz();
                Main.acadUnitGet();
                // The unit decision made here fixes m_ausgabeeinheit and m_ausgabeformat for every
                // computeText call during this draw.
                m_is_imperial = Main.acad_unit_imperial(Main.acadUnitGet());
                if(m_is_imperial)
                {
                    m_ausgabeeinheit = lUnit.LUNIT_INCH;
                    m_ausgabeformat = lFormat.LFORMAT_ARQUITECTURAL_STACKED;
                }
                else
                {
                    m_ausgabeformat = lFormat.LFORMAT_STANDARD;
                    m_ausgabeeinheit = lUnit.LUNIT_METER;
                }


                //  zu zeichnende Objekt im Gdx Fenster zu zeichnen
                //  Element Typ: Träger, Lager, Last

                //  Darstellung der Trägers

                ATH_STD_Beam mybeam = new ATH_STD_Beam();
                // The beam goes first because drawGdxTraeger stores the length and view size that
                // all later positions and sizes depend on. Drawing supports or loads before it
                // would use the previous model's values.
                mystatik.getBeam(ref mybeam);
                m_actuell = false;
                if (m_beam_act)
                    m_actuell = true;
                drawGdxTraeger(mygdx, mybeam);
                m_actuell = false;

                // Darstellung der Lager

                Int32 supports_number2 = 0;


                // Supports are drawn in model order while their distinct positions are collected
                // in ascending order in all_support_values. One slot per support is enough because
                // addValue adds at most one value per call.
                ATH_STD_Support mysupport = new ATH_STD_Support();
                long anzahl_support = mystatik.getSupport();
                double[] all_support_values = new double[anzahl_support];
                for (int i = 0; i < anzahl_support; i++)
                {
                    m_actuell = false;
                    // A support is highlighted only when the support category is active and its
                    // loop index equals the stored index.
                    if (m_support_act && m_index_welche == i)
                        m_actuell = true;


                    mystatik.getSupport(i, ref mysupport);
                    // Supports sharing a position each get a symbol, but the position is counted
                    // once for the dimension chain.
                    if (addValue(all_support_values, supports_number2, mysupport.m_distance_from_the_left) == true)
                        supports_number2++;


                    DrawGdxsupport(mygdx, mysupport);
                }
                m_actuell = false;

                // Dimension chains sit below the beam at y = -height/4. With three or more
                // distinct positions, neighbouring positions are chained: supports at 0, 3, 6 and
                // 10 give segments of 3, 3 and 4. The beam ends are not added unless a support
                // sits there.
                if (supports_number2 > 2)
                {
                    for (int i = 1; i < supports_number2; i++)
                    {
                        DalreLor.Point3d acp1 = new DalreLor.Point3d();
                        DalreLor.Point3d acp2 = new DalreLor.Point3d();
                        DalreLor.Point3d acp3 = new DalreLor.Point3d();

                        acp1.set(all_support_values[i - 1], 0.0, 0.0);
                        acp2.set(all_support_values[i], 0.0, 0.0);
                        acp3.set(all_support_values[i], -m_gdw_window_height * 2.0 / 8.0, 0.0);
                        drawGdxSupportDimension(mygdx, acp1, acp2, acp3);

                    }
                }
                else if (supports_number2 == 2)
                {
                    // With two distinct positions: if the first lies past 0, segments run from 0
                    // to the first and from the first to the second. Otherwise, if the second is
                    // short of the beam end, they run from the first to the second and from the
                    // second to the end. Supports at exactly 0 and the length get no chain here.
                    // Only the y of acp3 is read by drawGdxSupportDimension.
                    if (all_support_values[0] > 0.0)
                    {
                        DalreLor.Point3d acp1 = new DalreLor.Point3d();
                        DalreLor.Point3d acp2 = new DalreLor.Point3d();
                        DalreLor.Point3d acp3 = new DalreLor.Point3d();

                        acp1.set(0.0, 0.0, 0.0);
                        acp2.set(all_support_values[0], 0.0, 0.0);
                        acp3.set(all_support_values[0], -m_gdw_window_height * 2.0 / 8.0, 0.0);
                        drawGdxSupportDimension(mygdx, acp1, acp2, acp3);

                        acp1.set(all_support_values[0], 0.0, 0.0);
                        acp2.set(all_support_values[1], 0.0, 0.0);
                        acp3.set(all_support_values[1], -m_gdw_window_height * 2.0 / 8.0, 0.0);
                        drawGdxSupportDimension(mygdx, acp1, acp2, acp3);
                    }
                    else if (all_support_values[1] < m_bar_length)
                    {
                        DalreLor.Point3d acp1 = new DalreLor.Point3d();
                        DalreLor.Point3d acp2 = new DalreLor.Point3d();
                        DalreLor.Point3d acp3 = new DalreLor.Point3d();

                        acp1.set(all_support_values[0], 0.0, 0.0);
                        acp2.set(all_support_values[1], 0.0, 0.0);
                        acp3.set(all_support_values[0], -m_gdw_window_height * 2.0 / 8.0, 0.0);
                        drawGdxSupportDimension(mygdx, acp1, acp2, acp3);

                        acp1.set(all_support_values[1], 0.0, 0.0);
                        acp2.set(m_bar_length, 0.0, 0.0);
                        acp3.set(0.0, -m_gdw_window_height * 2.0 / 8.0, 0.0);
                        drawGdxSupportDimension(mygdx, acp1, acp2, acp3);
                    }
                }
                else if (supports_number2 == 1)
                {
                    // A single support gets two segments, from 0 to the support and from the
                    // support to the end, only when it lies more than 0.00001 inside both ends.
                    if (all_support_values[0] > 0.00001 && all_support_values[0] < (m_bar_length - 0.00001))
                    {
                        DalreLor.Point3d acp1 = new DalreLor.Point3d();
                        DalreLor.Point3d acp2 = new DalreLor.Point3d();
                        DalreLor.Point3d acp3 = new DalreLor.Point3d();

                        acp1.set(0.0, 0.0, 0.0);
                        acp2.set(all_support_values[0], 0.0, 0.0);
                        acp3.set(all_support_values[0], -m_gdw_window_height * 2.0 / 8.0, 0.0);
                        drawGdxSupportDimension(mygdx, acp1, acp2, acp3);

                        acp1.set(all_support_values[0], 0.0, 0.0);
                        acp2.set(m_bar_length, 0.0, 0.0);
                        acp3.set(all_support_values[0], -m_gdw_window_height * 2.0 / 8.0, 0.0);
                        drawGdxSupportDimension(mygdx, acp1, acp2, acp3);
                    }
                }

                m_actuell = false;

                //  Darstellung der Lasten


                ATH_STD_Load lload = new ATH_STD_Load();
                // all_load_values starts with 0 and the beam length as its first two sorted
                // entries, and each load can add up to four points, hence the size count*4+2. The
                // seeded order relies on the length being positive.
                long anzahl_loads = mystatik.getLoad();


                Int32 loads_number2 = 2;

                double[] all_load_values = new double[anzahl_loads * 4 + 2];
                all_load_values[0] = 0.0;
                all_load_values[1] = m_bar_length;

                int index_load_act = 0;

                // The stored index counts within one load kind. These lookups turn it into a
                // position in the full load list so it can be compared with the loop index below.
                if (m_pointload_act)
                {
                    index_load_act = mystatik.findPointindex(m_index_welche);
                }
                else if (m_distributedload_act)
                {
                    index_load_act = mystatik.findDistributedindex(m_index_welche);
                }
                else if (m_trapezload_act)
                {
                    index_load_act = mystatik.findTrapezindex(m_index_welche);
                }

                for (int i = 0; i < anzahl_loads; i++)
                {
                    mystatik.getLoad(i, ref lload);

                    m_actuell = false;
                    // Highlighting needs one of the load flags. With the beam or support category
                    // selected, no load is highlighted, not even load 0.
                    if(m_pointload_act || m_distributedload_act || m_trapezload_act)
                    {
                        if(index_load_act == i)
                        {
                            m_actuell = true;
                        }
                    }


                    string name = "";
                    Lastfall load_style = Lastfall.Punktlast;
                    double val_x = 0.0;
                    double kraft = 0.0;
                    double distance = 0.0;
                    Lastart art = Lastart.Nutzlast;
                    double abschnittright = 0.0;
                    double abschnittleft = 0.0;
                    // Here val_x is used as the start x, abschnittright as the loaded length of
                    // spread loads, and abschnittleft as the ramp length of Trapezlast.
                    lload.getLoad(ref name, ref load_style, ref val_x, ref kraft, ref distance, ref art, ref abschnittright, ref abschnittleft);

                    // Each load offers its start; the switch then adds the points where its
                    // outline changes slope. Duplicates within 0.00001 are dropped.
                    if (addValue(all_load_values, loads_number2, val_x) == true)
                        loads_number2++;


                    switch (load_style)
                    {
                        case Lastfall.VerteilteLast:


                            if (addValue(all_load_values, loads_number2, (val_x + abschnittright)) == true)
                                loads_number2++;
                            break;



                        // Triangle: adds the peak at the midpoint and the end. A start of 2 with a
                        // length of 4 adds 4 and 6.
                        case Lastfall.Dreieckslast:


                            if (addValue(all_load_values, loads_number2, (val_x + abschnittright / 2.0)) == true)
                                loads_number2++;
                            if (addValue(all_load_values, loads_number2, (val_x + abschnittright)) == true)
                                loads_number2++;
                            break;


                        // Trapezoid: adds the end of the rising ramp, the start of the falling
                        // ramp and the end. Start 1, length 6 and ramp 2 add 3, 5 and 7. With a
                        // zero ramp these points repeat the start and end, and addValue rejects
                        // them as duplicates.
                        case Lastfall.Trapezlast:


                            if (addValue(all_load_values, loads_number2, (val_x + abschnittleft)) == true)
                                loads_number2++;
                            if (addValue(all_load_values, loads_number2, (val_x + abschnittright - abschnittleft)) == true)
                                loads_number2++;
                            if (addValue(all_load_values, loads_number2, (val_x + abschnittright)) == true)
                                loads_number2++;
                            break;

                        case Lastfall.Asymmetrisch:

                            if (addValue(all_load_values, loads_number2, (val_x + abschnittright)) == true)
                                loads_number2++;

                            break;

                    }
                    
                    // The outline is drawn per load, but the dimension chain waits until all loads
                    // are read, since addValue may still insert points between existing ones.
                    DrawGdxLoad(mygdx, lload);
                }
                m_actuell = false;
                // Chains the sorted breakpoints above the beam at y = height*3/8, one segment per
                // neighbouring pair. For a length of 10, a point load at 4 and a distributed load
                // from 6 over 2, the values are 0, 4, 6, 8, 10 and the segments 4, 2, 2, 2.
                for (int i = 1; i < loads_number2; i++)
                {
                    DalreLor.Point3d acp1 = new DalreLor.Point3d();
                    DalreLor.Point3d acp2 = new DalreLor.Point3d();
                    DalreLor.Point3d acp3 = new DalreLor.Point3d();

                    acp1.set(all_load_values[i - 1], 0.0, 0.0);
                    acp2.set(all_load_values[i], 0.0, 0.0);
                    acp3.set(all_load_values[i], m_gdw_window_height * 3.0 / 8.0, 0.0);
                    drawGdxLoadDimension(mygdx, acp1, acp2, acp3);

                }


            }
            else if (mystatik.m_euler == 1)
            {
                // Vertical mode: the member runs along y. The member routine again sets the length
                // and view size before supports and loads use them. This branch does not refresh
                // the unit settings or maximal_fz, and it draws no dimension chains.
                ATH_STD_Beam mybeam = new ATH_STD_Beam();
                mystatik.getBeam(ref mybeam);
                m_actuell = false;
                if (m_beam_act)
                    m_actuell = true;
                drawGdxTraegerEuler(mygdx, mybeam);
                drawGdxSupportEuler(mygdx, mystatik);
                drawGdxLoadEuler(mygdx, mystatik);


            }


        }

        //  Methode; um ein Wert auf die richtige Position einzugeben
        //  Parameter:  double[] all_values         Array
        //              int anzahl                  Anzahl der belegten Werte
        //              double value_new            zu füllende Wert
        //  Rückgabe:   false Wert wurde nicht aufgenommen ; true Wert wurde aufgenommen

        public Boolean addValue(double[] all_values, int anzahl, double value_new)
        {
            // Inserts value_new into the first anzahl entries of all_values, keeping them
            // ascending, unless an entry lies within 0.00001 of it. The caller must provide room
            // for one more entry and increase its count only on true. [0, 5, 10] with anzahl 3 and
            // value 3 becomes [0, 3, 5, 10]; value 5.000001 returns false and changes nothing.
            if (anzahl == 0)
            {
                all_values[0] = value_new;
                return true;
            }

            int i;

            // The duplicate check runs first, so nothing is shifted for a rejected value.
            for (i = 0; i < anzahl; i++)
            {
                if (Math.Abs(all_values[i] - value_new) < 0.00001)
                    return false;

            }

            int j = -1;

            // Finds the first entry larger than the new value. Setting i to anzahl ends the loop
            // at that first match.
            for (i = 0; i < anzahl; i++)
            {
                if (all_values[i] > value_new)
                {
                    j = i;
                    i = anzahl;
                }
            }
            // No larger entry exists, so the value goes after the last one.
            if (j == -1)
            {
                all_values[anzahl] = value_new;
            }
            else
            {
                // Shifts from the top down so no entry is overwritten before it has moved.
                for (i = anzahl - 1; i >= j; i--)
                {
                    all_values[i + 1] = all_values[i];
                }
                all_values[j] = value_new;
            }
            return true;
        }


        /// <summary>
        /// Draws a prepared vertex array in one call, using flag_make(1, ...) where DrawGdxLine
        /// uses 0. The color is the highlight color when m_actuell is set and COLOR_AUX otherwise,
        /// not m_standard_color.
        /// </summary>
        public void DrawGdxVl(Gdx mygdx, DalreLor.VertexArray vl)
        {
            if(m_actuell)
            {
                mycolor = Gdx.color.COLOR_HL;
            }
            else
            {
                mycolor = Gdx.color.COLOR_AUX;
            }

            mygdx.imageVl(null, GdxBasics.flag_make(1, mycolor), vl);
        }

        /// <summary>
        /// Draws one segment. Color priority: highlight when m_actuell is set, else the beam color
        /// while m_beam is set, else m_standard_color. The array holds only this vertex, which is
        /// removed again after the call.
        /// </summary>
        public void DrawGdxLine(Gdx mygdx, DalreLor.Point3d start, DalreLor.Point3d end)
        {
            DalreLor.Vertex vertex = new DalreLor.Vertex();
            DalreLor.VertexArray vertexarray = new DalreLor.VertexArray();
            vertex.setStartPoint(start);
            vertex.setEndPoint(end);
            vertexarray.append(vertex);


            if (m_actuell)
            {
                mycolor = Gdx.color.COLOR_HL;
            }
            else if(m_beam)
            {
                mycolor = m_beam_color;
            }
            else
            {
                mycolor = m_standard_color;
            }
                


            mygdx.imageVl(null, GdxBasics.flag_make(0, mycolor), vertexarray);

            vertexarray.remove(0);

        }

        //  Zeichnen der Lastpfeils

        public void DrawGdx_stik_Pfeil(Gdx mygdx, DalreLor.Point3d start, double kraft,Boolean euler)
        {
            // Draws a force arrow with its tip at start and its shaft rising in +y; the head
            // reaches height/32 back along the shaft and height/128 to each side. The vertical
            // mode uses a fixed length of length*1.2*3/7/2 from start.y, whatever the force; a
            // length of 7 gives 1.8.
            double laenge = 0.0;
            if (euler)
            {
                laenge =  m_bar_length * 1.2 * m_verhaeltnis / 2.0;

                double pyramidenbreite = m_gdw_window_height / 32.0;
                double pyramidenhoehe = m_gdw_window_height / 128.0;
                DalreLor.Point3d pp1 = new DalreLor.Point3d();
                DalreLor.Point3d pp11 = new DalreLor.Point3d();
                DalreLor.Point3d pp111 = new DalreLor.Point3d();
                
                    
                
                pp1.set(start.x, laenge + start.y, 0.0);
                DrawGdxLine(mygdx, start, pp1);
                pp1.set(start.x - pyramidenhoehe, pyramidenbreite + start.y);
                pp11.set(start.x + pyramidenhoehe, pyramidenbreite + start.y);
                DrawGdxLine(mygdx, pp1, pp11);
                DrawGdxLine(mygdx, pp11, start);
                DrawGdxLine(mygdx, start, pp1);

                return;

            }
            
            
            // The horizontal shaft is kraft/maximal_fz times a quarter of the view height; with
            // length 7 the height is 3.6, so half the maximum force gives 0.45. The shaft end and
            // head points use absolute y values, so start must lie on y = 0, as in every caller in
            // this mode.
            laenge = kraft / maximal_fz  * m_bar_length * 1.2 * m_verhaeltnis / 4.0;
     
                double pyramidenbreite2 = m_gdw_window_height / 32.0;
                double pyramidenhoehe2 = m_gdw_window_height / 128.0;
                DalreLor.Point3d pp12 = new DalreLor.Point3d();
                DalreLor.Point3d pp112 = new DalreLor.Point3d();
                DalreLor.Point3d pp1112 = new DalreLor.Point3d();
            

            pp12.set(start.x, laenge, 0.0);
            DrawGdxLine(mygdx, start, pp12);
            pp12.set(start.x - pyramidenhoehe2, pyramidenbreite2);
            pp112.set(start.x + pyramidenhoehe2, pyramidenbreite2);
            DrawGdxLine(mygdx, pp12, pp112);
            DrawGdxLine(mygdx, pp112, start);
            DrawGdxLine(mygdx, start, pp12);
           

        }

        /// <summary>
        /// Converts a force for display in place: multiplied by 0.2248089431 in imperial mode,
        /// unchanged otherwise. Because the argument is overwritten, DrawGdx_TextForce passes a
        /// copy.
        /// </summary>
        public void getKraft(ref double force)
        {
            if(m_is_imperial)
            {
                force = force * 0.2248089431;
            }
        }

        /// <summary>
        /// Same idea for spread load values, using the factor 5.710147162/1000 in imperial mode;
        /// 1000 becomes 5.710147162.
        /// </summary>
        public void getDistributed(ref double force)
        {
            if (m_is_imperial)
            {
                force = force * 5.710147162 / 1000.0;
            }
        }

        /// <summary>
        /// Label for a concentrated force: converts a copy of kraft for display, then DrawGdx_Text
        /// places and writes it.
        /// </summary>
        public void DrawGdx_TextForce(Gdx mygdx, DalreLor.Point3d start, double kraft, Boolean euler)
        {
            double temp = kraft;
            getKraft(ref temp);
            DrawGdx_Text(mygdx, start, temp, euler);
        }
        /// <summary>
        /// Label for a spread load value: converts a copy with getDistributed, then
        /// DrawGdx_TextDistributed_1 places and writes it.
        /// </summary>
        public void DrawGdx_TextDistributed(Gdx mygdx, DalreLor.Point3d start, double kraft, Boolean euler)
        {
            double temp = kraft;
            getDistributed(ref temp);
            DrawGdx_TextDistributed_1(mygdx, start, temp, euler);
        }

        /// <summary>
        /// Writes the value with one decimal, left-bottom aligned, at view height divided by the
        /// configured divisor. Horizontally the text sits just above the arrow's shaft end,
        /// recomputed with the arrow formula. Vertically it sits height/32 to the right and
        /// length*1.2*3/7/4 above start, halfway up the fixed arrow.
        /// </summary>
        public void DrawGdx_Text(Gdx mygdx, DalreLor.Point3d start, double kraft, Boolean euler)
        {
            double laenge = 0.0;
            double force = 0.0;
    
            force = kraft;
            if (euler)
            {
                laenge = m_bar_length * 1.2 * m_verhaeltnis / 4.0;
                string k_text = kraft.ToString("F1");
                
                DalreLor.Matrix3d objmat1 = new DalreLor.Matrix3d();
                DalreLor.Point3d pText1 = new DalreLor.Point3d();


                
                pText1.set(start.x + m_gdw_window_height / 32.0, laenge + start.y, 0.0);

                double teiler = m_text_teiler;
                Main.cfgGet(new object[] { "*STIKGDX*" }, ref teiler);
                // Removes each '.0', so 12.0 shows as 12 and 100.0 as 100, while 12.5 stays
                // unchanged.
                string k_text_test = k_text.Replace(".0", "");
                DalreLor.DataItem newitem = new DalreLor.DataItem();
                newitem.set("TEXT", k_text_test);
                newitem.set("Position", pText1);
                newitem.set("HEIGHT", m_gdw_window_height / teiler);
                newitem.set("ALIGN", "LB");



    
                DalreLor.Color color1 = new DalreLor.Color();
                color1.setColorIndex(0);
                
                if(m_actuell)
                {
                    mycolor = Gdx.color.COLOR_HL;
                }
                else
                {
                    mycolor = Gdx.color.COLOR_AUX;
                }
                mygdx.imageTxt(null, GdxBasics.flag_make(0,mycolor), newitem, color1, objmat1);



            }
            else
            {
                // kraft arrives already converted by getKraft. Dividing by the same factor
                // restores the original magnitude, so the text height matches the arrow drawn from
                // it.
                if (m_is_imperial)
                {
                    force = force / 0.2248089431;
                }
                laenge = force / maximal_fz * m_bar_length * 1.2 * m_verhaeltnis / 4.0;

                    
                    
                double teiler = m_text_teiler;
                Main.cfgGet(new object[] { "*STIKGDX*" }, ref teiler);

                string k_text = kraft.ToString("F1");

                DalreLor.Matrix3d objmat1 = new DalreLor.Matrix3d();
                DalreLor.Point3d pText1 = new DalreLor.Point3d();

                // Raised above the shaft end by height/(divisor*5), a fifth of the text height.
                pText1.set(start.x, laenge + m_gdw_window_height / (teiler*5), 0.0);
                string k_text_test = k_text.Replace(".0", "");
                DalreLor.DataItem newitem = new DalreLor.DataItem();
                newitem.set("TEXT", k_text_test);
                newitem.set("Position", pText1);
                newitem.set("HEIGHT", m_gdw_window_height / teiler);
                newitem.set("ALIGN", "LB");

                
                DalreLor.Color color1 = new DalreLor.Color();
                color1.setColorIndex(0);
                
                if(m_actuell)
                {
                    mycolor = Gdx.color.COLOR_HL;
                }
                else
                {
                    mycolor = Gdx.color.COLOR_AUX;
                }
                mygdx.imageTxt(null, GdxBasics.flag_make(0,mycolor), newitem, color1, objmat1);


            }


        }


        /// <summary>
        /// Same layout as DrawGdx_Text, but for spread load values.
        /// </summary>
        public void DrawGdx_TextDistributed_1(Gdx mygdx, DalreLor.Point3d start, double kraft, Boolean euler)
        {
            double laenge = 0.0;
            double force = 0.0;

            force = kraft;
            if (euler)
            {
                laenge = m_bar_length * 1.2 * m_verhaeltnis / 4.0;
                string k_text = kraft.ToString("F1");
                DalreLor.Matrix3d objmat1 = new DalreLor.Matrix3d();
                DalreLor.Point3d pText1 = new DalreLor.Point3d();

                pText1.set(start.x + m_gdw_window_height / 32.0, laenge + start.y, 0.0);

                double teiler = m_text_teiler;
                Main.cfgGet(new object[] { "*STIKGDX*" }, ref teiler);
                string k_text_test = k_text.Replace(".0", "");
                DalreLor.DataItem newitem = new DalreLor.DataItem();
                newitem.set("TEXT", k_text_test);
                newitem.set("Position", pText1);
                newitem.set("HEIGHT", m_gdw_window_height / teiler);
                newitem.set("ALIGN", "LB");



                DalreLor.Color color1 = new DalreLor.Color();
                color1.setColorIndex(0);
                if (m_actuell)
                {
                    mycolor = Gdx.color.COLOR_HL;
                }
                else
                {
                    mycolor = Gdx.color.COLOR_AUX;
                }
                mygdx.imageTxt(null, GdxBasics.flag_make(0,mycolor), newitem, color1, objmat1);
            }
            else
            {
                laenge = force / maximal_fz * m_bar_length * 1.2 * m_verhaeltnis / 4.0;

                // In imperial mode the length formula multiplies by 1000/5.710147162, which undoes
                // getDistributed so the text lines up with an arrow of the unconverted value.
                if (m_is_imperial)
                {
                    laenge = force * 1000.0 / (5.710147162 * maximal_fz) * m_bar_length * 1.2 * m_verhaeltnis / 4.0;
                }
                double teiler = m_text_teiler;
                Main.cfgGet(new object[] { "*STIKGDX*" }, ref teiler);

                string k_text = kraft.ToString("F1");

                
                DalreLor.Matrix3d objmat1 = new DalreLor.Matrix3d();
                DalreLor.Point3d pText1 = new DalreLor.Point3d();

                pText1.set(start.x, laenge + m_gdw_window_height / (teiler*5), 0.0);
                string k_text_test = k_text.Replace(".0", "");
                DalreLor.DataItem newitem = new DalreLor.DataItem();
                newitem.set("TEXT", k_text_test);
                newitem.set("Position", pText1);
                newitem.set("HEIGHT", m_gdw_window_height / teiler);
                newitem.set("ALIGN", "LB");



                DalreLor.Color color1 = new DalreLor.Color();
                color1.setColorIndex(0);
                if (m_actuell)
                {
                    mycolor = Gdx.color.COLOR_HL;
                }
                else
                {
                    mycolor = Gdx.color.COLOR_AUX;
                }
                mygdx.imageTxt(null, GdxBasics.flag_make(0,mycolor), newitem, color1, objmat1);
            }
        }

        //  zu Zeichnenes Last

        public void DrawGdxLoad(Gdx mygdx, ATH_STD_Load lload)
        {

            // Draws one load in the horizontal mode. The fifth getLoad output, copied to
            // kraft_super, is the magnitude for arrows and labels. For Asymmetrisch, abschnittleft
            // is the end magnitude; for Trapezlast it is the ramp length. The two _laenge values
            // use the arrow formula so outline lines meet the arrow ends.
            DalreLor.Point3d startpoint = new DalreLor.Point3d();
            DalreLor.Point3d endpoint = new DalreLor.Point3d();
            DalreLor.Point3d einfugepunyt = new DalreLor.Point3d();
            DalreLor.Point3d startpunktx = new DalreLor.Point3d();
            DalreLor.Point3d startpunktx2 = new DalreLor.Point3d();
            string name  = "";
            Lastfall load_style = Lastfall.Punktlast;
            double val_x = 0.0;
            double kraft = 0.0;
            double kraft_super = 0.0;
            double distance = 0.0;
            double distanceright = 0.0;
            Lastart art = Lastart.Nutzlast;
            double abschnittright = 0.0;
            double abschnittleft = 0.0;
            lload.getLoad(ref name, ref load_style, ref val_x, ref kraft, ref distance, ref art, ref abschnittright, ref abschnittleft);
            kraft_super = distance;
            distanceright = abschnittleft;
            double startvalue_laenge = 0.0;
            double endvalue_laenge = 0.0;

            // Guards the divisions here and in the arrow and text helpers against a zero maximum.
            // The substitute stays in maximal_fz until the next horizontal draw reads it again.
            if (maximal_fz < 0.001)
                maximal_fz = 1000.0;


            startvalue_laenge = kraft_super / maximal_fz * m_bar_length * 1.2 * m_verhaeltnis / 4.0;
            endvalue_laenge = abschnittleft / maximal_fz * m_bar_length * 1.2 * m_verhaeltnis / 4.0;

            DalreLor.Point3d startpunkt = new DalreLor.Point3d();
            DalreLor.Vector3d dZi = new DalreLor.Vector3d();
            startpunkt.set(val_x, 0.0, 0.0);


            switch (load_style)
            {
                // A single arrow and its label at the load position.
                case Lastfall.Punktlast:
                    {
                        DrawGdx_stik_Pfeil(mygdx, startpunkt, kraft_super,false);
                        DrawGdx_TextForce(mygdx, startpunkt, kraft_super, false);

                    }
                    break;

                // Constant spread load: a horizontal line at shaft height from start to end, full
                // arrows at both ends, the label at the end, and evenly spaced interior arrows of
                // the same size.
                case Lastfall.VerteilteLast:
                    {

                        endpoint.set(startpunkt.x, startpunkt.y + startvalue_laenge);
                        einfugepunyt.set(val_x + abschnittright, endpoint.y);
                        DrawGdxLine(mygdx, endpoint, einfugepunyt);

                        startpunktx.set(val_x + abschnittright, startpunkt.y);
                        DrawGdx_stik_Pfeil(mygdx, startpunkt, kraft_super,false);
                        DrawGdx_stik_Pfeil(mygdx, startpunktx, kraft_super,false);


                        DrawGdx_TextDistributed(mygdx, startpunktx, kraft_super, false);

                            // Interior arrow count: the loaded length divided by length/30,
                            // truncated, or 3 when that ratio is under 2; the spacing is
                            // span/(count+1). Beam 10 and span 2 give ratio 6, so six arrows 2/7
                            // apart. Span 0.5 gives ratio 1.5, so three arrows 0.125 apart. The
                            // same rule is repeated for the other spread kinds.
                            double teiler_many = m_bar_length / 30.0;
                            double zahl_kleiner = abschnittright / teiler_many;
                            int count_kleiner = 10;
                            if (zahl_kleiner < 2.0)
                            {
                                count_kleiner = 3;
                            }
                            else
                            {
                                count_kleiner = (int)zahl_kleiner;
                            }
                            double laenge = abschnittright / (count_kleiner + 1);
                            double aktulle_laenge = laenge;
                            for (int i = 0; i < count_kleiner; i++)
                            {
                                startpoint.set(val_x + aktulle_laenge, startpunkt.y);
                                endpoint.set(startpoint.x, startpoint.y + startvalue_laenge);
                                DrawGdx_stik_Pfeil(mygdx, startpoint, kraft_super,false);
                                aktulle_laenge = aktulle_laenge + laenge;
                            }
                    }
                        
                        break;

                    

                // Triangle load: an outline from the start up to the peak at the midpoint and down
                // to the end, with the label at the peak.
                case Lastfall.Dreieckslast:
                    {

                        startpoint.set(startpunkt.x, startpunkt.y, startpunkt.z);
                        startpoint.x = val_x;
                        endpoint.set(val_x + abschnittright / 2.0, endpoint.y + startvalue_laenge);
                        DrawGdxLine(mygdx, startpoint, endpoint);
                        einfugepunyt.set(val_x + abschnittright, startpunkt.y);
                        DrawGdxLine(mygdx, endpoint, einfugepunyt);



                        double teiler_many = m_bar_length / 30.0;
                        double zahl_kleiner = abschnittright / teiler_many;
                        int count_kleiner = 10;
                        if (zahl_kleiner < 2.0)
                        {
                            count_kleiner = 3;
                        }
                        else
                        {
                            count_kleiner = (int)zahl_kleiner;
                        }
                        double laenge = abschnittright / (count_kleiner + 1);
                        double aktulle_laenge = laenge;
                        double temp_value = 0.0;
                        for (int i = 0; i < count_kleiner; i++)
                        {
                            startpoint.set(val_x + aktulle_laenge, startpunkt.y);
                            endpoint.set(startpoint.x, startpoint.y + startvalue_laenge);
                            // Interior arrows grow linearly to the peak and shrink back: 2*F*a/s
                            // before the midpoint and 2*F*(s-a)/s after, with a the offset from
                            // the start and s the span. Both give F at a = s/2. With F 10 and s 4,
                            // a 1 and a 3 both give 5.
                            if (startpoint.x < (val_x + abschnittright / 2.0))
                            {
                                temp_value = 2.0 * kraft_super * aktulle_laenge / abschnittright;
                            }
                            else
                            {
                                temp_value = 2.0 * kraft_super * (abschnittright - aktulle_laenge) / abschnittright;
                            }
                            
                            DrawGdx_stik_Pfeil(mygdx, startpoint, temp_value,false);
                            aktulle_laenge = aktulle_laenge + laenge;
                        }

                        endpoint.set(val_x + abschnittright / 2.0, endpoint.y + startvalue_laenge);
                        DrawGdx_TextDistributed(mygdx, endpoint, kraft_super, false);
                    }
                    break;

                // Trapezoid: a ramp up over abschnittleft, a plateau at full height, and a ramp
                // down over the last abschnittleft. The label sits at the upper corner where the
                // falling ramp starts.
                case Lastfall.Trapezlast:
                    {

                        startpoint.set(startpunkt.x, startpunkt.y);
                        endpoint.set(startpunkt.x + abschnittleft, startpunkt.y + startvalue_laenge);
                        DrawGdxLine(mygdx, startpoint, endpoint);
                        startpunktx.set(val_x - abschnittleft + abschnittright, startpunkt.y + startvalue_laenge);
                        DrawGdxLine(mygdx, endpoint, startpunktx);
                        startpunktx2.set(val_x + abschnittright, startpunkt.y);
                        DrawGdxLine(mygdx, startpunktx, startpunktx2);

                        endpoint.set(val_x + abschnittright / 2.0, endpoint.y + startvalue_laenge);

                        DrawGdx_TextDistributed(mygdx, startpunktx, kraft_super, false);

                        double teiler_many = m_bar_length / 30.0;
                        double zahl_kleiner = abschnittright / teiler_many;
                        int count_kleiner = 10;
                        if (zahl_kleiner < 2.0)
                        {
                            count_kleiner = 3;
                        }
                        else
                        {
                            count_kleiner = (int)zahl_kleiner;
                        }
                        double laenge = abschnittright / (count_kleiner + 1);
                        double aktulle_laenge = laenge;
                        double temp_value = 0.0;
                        for (int i = 0; i < count_kleiner; i++)
                        {
                            startpoint.set(val_x + aktulle_laenge, startpunkt.y);
                            endpoint.set(startpoint.x, startpoint.y + startvalue_laenge);
                            // Arrow size follows the outline: F*a/r on the rising ramp, F*(s-a)/r
                            // on the falling ramp, and F on the plateau, with r the ramp length.
                            // With F 9, s 6 and r 2, a 1 gives 4.5, a 3 gives 9 and a 5 gives 4.5.
                            // A zero ramp sends every interior arrow to the plateau branch, so r
                            // is not divided by.
                            if (startpoint.x < (abschnittleft + val_x))
                            {
                                temp_value = kraft_super * aktulle_laenge / abschnittleft;
                            }
                            else if (startpoint.x > val_x + abschnittright - abschnittleft)
                            {
                                temp_value = kraft_super * (abschnittright - aktulle_laenge) / (abschnittleft);
                            }
                            else
                            {
                                temp_value = kraft_super;
                            }
                            DrawGdx_stik_Pfeil(mygdx, startpoint, temp_value,false);
                            aktulle_laenge = aktulle_laenge + laenge;
                        }

                    }
                    break;



                // Linearly varying load from F at the start to abschnittleft at the end. It draws
                // end arrows of those two sizes, a sloped line joining their shaft ends, and
                // labels at both ends.
                case Lastfall.Asymmetrisch:

                    {

                        startpoint.set(startpunkt.x, startpunkt.y, startpunkt.z);
                        DrawGdx_stik_Pfeil(mygdx, startpoint, kraft_super,false);
                        startpoint.x = val_x;
                        endpoint.set(val_x + abschnittright, startpunkt.y);
                        DrawGdx_stik_Pfeil(mygdx, endpoint, distanceright,false);
                        startpunktx.set(startpunkt.x, startpunkt.y + startvalue_laenge, startpunkt.z);
                        startpunktx2.set(val_x + abschnittright, startpunkt.y + endvalue_laenge);
                        DrawGdxLine(mygdx, startpunktx, startpunktx2);

                        double teiler_many = m_bar_length / 30.0;
                        double zahl_kleiner = abschnittright / teiler_many;
                        int count_kleiner = 10;
                        if (zahl_kleiner < 2.0)
                        {
                            count_kleiner = 3;
                        }
                        else
                        {
                            count_kleiner = (int)zahl_kleiner;
                        }
                        double laenge = abschnittright / (count_kleiner + 1);
                        double aktulle_laenge = laenge;
                        double temp_value = 0.0;
                        for (int i = 0; i < count_kleiner; i++)
                        {
                            startpoint.set(val_x + aktulle_laenge, startpunkt.y);
                            endpoint.set(startpoint.x, startpoint.y + endvalue_laenge);
                            if (startpoint.x < (val_x + abschnittright))
                            {
                                // Interior arrows interpolate as F - (F - E)*a/s. With F 10, E 4
                                // and s 6, a 3 gives 7.
                                temp_value = (kraft_super - abschnittleft) * aktulle_laenge / abschnittright;
                                temp_value = kraft_super - temp_value;
                            }
                            else
                            {
                                temp_value = (kraft_super - abschnittleft) * aktulle_laenge / abschnittright;
                                temp_value = kraft_super - temp_value;
                            }
                            DrawGdx_stik_Pfeil(mygdx, startpoint, temp_value,false);
                            aktulle_laenge = aktulle_laenge + laenge;
                        }

                        endpoint.set(val_x, endpoint.y + startvalue_laenge);
                        DrawGdx_TextDistributed(mygdx, endpoint, kraft_super, false);

                        endpoint.set(val_x + abschnittright, endpoint.y + endvalue_laenge);
                        DrawGdx_TextDistributed(mygdx, endpoint, abschnittleft, false);

                    }
                    break;

                default:
                    break;
            }


        }


        //  Zeichnen der Lager

        public void DrawGdxsupport(Gdx mygdx, ATH_STD_Support support)
        {
            // Draws one support at its distance from the left. gelenkig: a closed triangle with
            // its tip on the beam, base height/16 below and height/8 wide, drawn as one vertex
            // array. fest: at either end (within 0.001), a wall from -height/8 to +height/8 with
            // hatching outside the beam; elsewhere a rectangle height/24 wide and height/4 tall.
            DalreLor.Point3d point1 = new DalreLor.Point3d();
            DalreLor.Point3d point2 = new DalreLor.Point3d();
            DalreLor.Point3d point3 = new DalreLor.Point3d();
            DalreLor.Point3d point4 = new DalreLor.Point3d();
            DalreLor.Point3d anfangspunkt = new DalreLor.Point3d();

            string name = "";
            double abstand = 0.0;
            support_type style = support_type.fest;
            support.get(ref name, ref abstand, ref style);
            anfangspunkt.set(abstand, 0.0, 0.0);
            switch (style)
            {
                case support_type.gelenkig:
                    {
                        point1 = anfangspunkt;

                        point2.set(anfangspunkt.x - m_gdw_window_height / 16.0, anfangspunkt.y - m_gdw_window_height / 16.0);
                        point3.set(anfangspunkt.x + m_gdw_window_height / 16.0, anfangspunkt.y - m_gdw_window_height / 16.0);
                        DalreLor.Vertex vertex = new DalreLor.Vertex();
                        DalreLor.VertexArray vertexarray = new DalreLor.VertexArray();
                        vertex.setStartPoint(point1);
                        vertex.setEndPoint(point2);
                        vertexarray.append(vertex);
                        vertex = new DalreLor.Vertex();
                        vertex.setStartPoint(point2);
                        vertex.setEndPoint(point3);
                        vertexarray.append(vertex);
                        vertex = new DalreLor.Vertex();
                        vertex.setStartPoint(point3);
                        vertex.setEndPoint(point1);
                        vertexarray.append(vertex);

                        DrawGdxVl(mygdx, vertexarray);
                    }
                    break;

                case support_type.fest:
                    {
                        if ((anfangspunkt.x < 0.001) || (anfangspunkt.x > (m_bar_length - 0.001)))
                        {

                            point2.set(anfangspunkt.x, anfangspunkt.y - m_gdw_window_height / 8.0);
                            point3.set(anfangspunkt.x, anfangspunkt.y + m_gdw_window_height / 8.0);
                            DrawGdxLine(mygdx, point2, point3);

                            if (anfangspunkt.x < 0.001)
                            {
                                // Six hatch strokes, each dropping height/20 while moving
                                // height/20 outward: to the left at the start and to the right at
                                // the end.
                                for (int g = 0; g < 6; g++)
                                {
                                    point2.set(anfangspunkt.x, (anfangspunkt.y + m_gdw_window_height / 8.0 - g * m_gdw_window_height / 20.0));
                                    point3.set(anfangspunkt.x - m_gdw_window_height / 20.0, (anfangspunkt.y + m_gdw_window_height / 8.0 - (g + 1) * m_gdw_window_height / 20.0));
                                    DrawGdxLine(mygdx, point2, point3);
                                }
                            }
                            else
                            {
                                for (int g = 0; g < 6; g++)
                                {
                                    point2.set(anfangspunkt.x, (anfangspunkt.y + m_gdw_window_height / 8.0 - g * m_gdw_window_height / 20.0));
                                    point3.set(anfangspunkt.x + m_gdw_window_height / 20.0, (anfangspunkt.y + m_gdw_window_height / 8.0 - (g + 1) * m_gdw_window_height / 20.0));
                                    DrawGdxLine(mygdx, point2, point3);
                                }

                            }
                        }
                        else
                        {
                            point1.set(anfangspunkt.x + m_gdw_window_height / 48.0, (anfangspunkt.y + 2.0 * (m_gdw_window_height / 16.0)));
                            point2.set(anfangspunkt.x - m_gdw_window_height / 48.0, (anfangspunkt.y + 2.0 * (m_gdw_window_height / 16.0)));
                            point3.set(anfangspunkt.x - m_gdw_window_height / 48.0, (anfangspunkt.y - 2.0 * (m_gdw_window_height / 16.0)));
                            point4.set(anfangspunkt.x + m_gdw_window_height / 48.0, (anfangspunkt.y - 2.0 * (m_gdw_window_height / 16.0)));

                            DrawGdxLine(mygdx, point1, point2);
                            DrawGdxLine(mygdx, point2, point3);
                            DrawGdxLine(mygdx, point3, point4);
                            DrawGdxLine(mygdx, point4, point1);
                        }
                    }
                    break;
            }

        }

        //  Zeichnen des Trägers

        public void drawGdxTraeger(Gdx mygdx, ATH_STD_Beam beam)
        {
            // Stores the beam length and derives the view: width length*1.2 and height
            // length*1.2*3/7, so a length of 7 gives 8.4 by 3.6. It then draws the beam from 0 to
            // the length on y = 0, with its overall dimension at y = -3*height/8, below the
            // support chains at -height/4.
            DalreLor.Point3d atraeger_s = new DalreLor.Point3d();
            DalreLor.Point3d atraeger_e = new DalreLor.Point3d();

            double laenge_stab = beam.get();
            m_bar_length = laenge_stab;

            m_gdx_window_width = m_bar_length * 1.2;
            m_gdw_window_height = m_bar_length * 1.2 * m_verhaeltnis;


            atraeger_s.set(0.0, 0.0, 0.0);
            atraeger_e.set(m_bar_length, 0.0, 0.0);

            // m_beam is set only around this one line so the beam color does not carry over.
            // m_actuell is cleared afterwards so the dimension is not drawn in the highlight
            // color.
            m_beam = true;
            DrawGdxLine(mygdx, atraeger_s, atraeger_e);
            m_beam = false;
            m_actuell = false;

            DalreLor.Point3d ap1 = new DalreLor.Point3d();
            DalreLor.Point3d ap2 = new DalreLor.Point3d();
            DalreLor.Point3d ap3 = new DalreLor.Point3d();


            DalreLor.Vector3d dZi = new DalreLor.Vector3d();
            dZi.set(0.0, m_bar_length / 5.0, 0.0);




            ap1 = atraeger_s;
            ap2 = atraeger_e;
            // drawGdxBeamDimension reads only the y of ap3 in this mode; dZi.x is 0.
            ap3.set(atraeger_s.x - dZi.x, atraeger_s.y - m_gdw_window_height * 3.0 / 8.0, atraeger_s.z);
            drawGdxBeamDimension(mygdx, ap1, ap2, ap3, false);
        }
        /// <summary>
        /// Draws a dimension between acp1 and acp2, with acp3 setting the offset. Horizontal:
        /// extension lines drop from -height/7 to acp3.y, a dimension line joins them, 45-degree
        /// ticks of half-size height/64 mark the ends, and the difference in x is written centered
        /// above. Vertical: the same turned 90 degrees, with the text at mid-height. acp3 is
        /// overwritten with the text position.
        /// </summary>
        public void drawGdxBeamDimension(Gdx mygdx, DalreLor.Point3d acp1,
                                DalreLor.Point3d acp2, DalreLor.Point3d acp3, Boolean euler)
        {

            DalreLor.Point3d aStartPoint = new DalreLor.Point3d();
            DalreLor.Point3d aEndPoint = new DalreLor.Point3d();
            DalreLor.Point3d vec = new DalreLor.Point3d();

            if (euler)
            {
                aStartPoint.set(acp1.x+m_gdw_window_height/7.0, acp1.y, 0.0);
                aEndPoint.set(acp3.x, acp1.y, 0.0);
                DrawGdxLine(mygdx, aStartPoint, aEndPoint);
                aStartPoint.set(acp2.x + m_gdw_window_height / 7.0, acp2.y, 0.0);
                aEndPoint.set(acp3.x, acp2.y, 0.0);
                DrawGdxLine(mygdx, aStartPoint, aEndPoint);
                aStartPoint.set(acp3.x, acp1.y, 0.0);
                aEndPoint.set(acp3.x,  acp2.y, 0.0);
                DrawGdxLine(mygdx, aStartPoint, aEndPoint);

                aStartPoint.set(acp3.x - m_gdw_window_height / 64.0, acp1.y - m_gdw_window_height / 64.0, 0.0);
                aEndPoint.set(acp3.x + m_gdw_window_height / 64.0, acp1.y + m_gdw_window_height / 64.0, 0.0);
                DrawGdxLine(mygdx, aStartPoint, aEndPoint);
                aStartPoint.set(acp3.x - m_gdw_window_height / 64.0, acp2.y - m_gdw_window_height / 64.0, 0.0);
                aEndPoint.set(acp3.x + m_gdw_window_height / 64.0, acp2.y + m_gdw_window_height / 64.0, 0.0);
                DrawGdxLine(mygdx, aStartPoint, aEndPoint);


                double vectorlaenge = acp2.y - acp1.y;
                string sVectorlaenge = "";
                computeText(vectorlaenge, ref sVectorlaenge);

                DalreLor.Matrix3d objmat1 = new DalreLor.Matrix3d();

                acp3.set(acp3.x, (acp1.y + acp2.y) / 2.0, 0.0);

                double teiler = m_text_teiler;
                Main.cfgGet(new object[] { "*STIKGDX*" }, ref teiler);
                DalreLor.DataItem newitem = new DalreLor.DataItem();
                newitem.set("TEXT", sVectorlaenge);
                newitem.set("Position", acp3);
                newitem.set("HEIGHT", m_gdw_window_height / teiler);
                newitem.set("ALIGN", "BC");

                DalreLor.Color color1 = new DalreLor.Color();
                color1.setColorIndex(7);


                mycolor = Gdx.color.COLOR_BASE;

                // Dimension texts ignore m_actuell: the flag is the fixed value 16 and the color
                // index is 7.
                mygdx.imageTxt(null, 16, newitem, color1, objmat1);
            }
            else
            {
                aStartPoint.set(acp1.x , -m_gdw_window_height / 7.0, 0.0);
                aEndPoint.set(acp1.x, acp3.y, 0.0);
                DrawGdxLine(mygdx, aStartPoint, aEndPoint);
                aStartPoint.set(acp2.x , -m_gdw_window_height / 7.0, 0.0);
                aEndPoint.set(acp2.x, acp3.y, 0.0);
                DrawGdxLine(mygdx, aStartPoint, aEndPoint);
                aStartPoint.set(acp1.x, acp3.y, 0.0);
                aEndPoint.set(acp2.x, acp3.y, 0.0);
                DrawGdxLine(mygdx, aStartPoint, aEndPoint);

                aStartPoint.set(acp1.x - m_gdw_window_height / 64.0, acp3.y - m_gdw_window_height / 64.0, 0.0);
                aEndPoint.set(acp1.x + m_gdw_window_height / 64.0, acp3.y + m_gdw_window_height / 64.0, 0.0);
                DrawGdxLine(mygdx, aStartPoint, aEndPoint);
                aStartPoint.set(acp2.x - m_gdw_window_height / 64.0, acp3.y - m_gdw_window_height / 64.0, 0.0);
                aEndPoint.set(acp2.x + m_gdw_window_height / 64.0, acp3.y + m_gdw_window_height / 64.0, 0.0);
                DrawGdxLine(mygdx, aStartPoint, aEndPoint);


                // The sum of the two x values is halved below for the text's x at the middle of
                // the span; the number written is their difference.
                double vectorlaenge = acp2.x + acp1.x;

                string sVectorlaenge = "";
                computeText(acp2.x-acp1.x, ref sVectorlaenge);


                DalreLor.Matrix3d objmat1 = new DalreLor.Matrix3d();

                acp3.set(vectorlaenge / 2.0, acp3.y + m_gdw_window_height / 64.0);

                double teiler = m_text_teiler;
                Main.cfgGet(new object[] { "*STIKGDX*" }, ref teiler);
                DalreLor.DataItem newitem = new DalreLor.DataItem();
                newitem.set("TEXT", sVectorlaenge);
                newitem.set("Position", acp3);
                newitem.set("HEIGHT", m_gdw_window_height / teiler);
                newitem.set("ALIGN", "BC");

                DalreLor.Color color1 = new DalreLor.Color();
                color1.setColorIndex(7);


                mycolor = Gdx.color.COLOR_BASE;

                mygdx.imageTxt(null, 16, newitem, color1, objmat1);
            }
        }

        /// <summary>
        /// One segment of the load chain above the beam. Extension lines rise from y = 2*height/7
        /// to acp3.y, with ticks and centered text as in the horizontal beam dimension. Only
        /// acp1.x, acp2.x and acp3.y are read, and acp3 is overwritten with the text position.
        /// </summary>
        public void drawGdxLoadDimension(Gdx mygdx, DalreLor.Point3d acp1, DalreLor.Point3d acp2, DalreLor.Point3d acp3)
        {
            DalreLor.Point3d aStartPoint = new DalreLor.Point3d();
            DalreLor.Point3d aEndPoint = new DalreLor.Point3d();
            DalreLor.Point3d vec = new DalreLor.Point3d();


            // 2*height/7 is about 0.286 of the height, just above the tallest arrow shaft, which
            // reaches height/4 at the maximum force.
            aStartPoint.set(acp1.x, m_gdw_window_height * 2.0 / 7.0, 0.0);
            aEndPoint.set(acp1.x, acp3.y, 0.0);
            DrawGdxLine(mygdx, aStartPoint, aEndPoint);
            aStartPoint.set(acp2.x, m_gdw_window_height * 2.0 / 7.0, 0.0);
            aEndPoint.set(acp2.x, acp3.y, 0.0);
            DrawGdxLine(mygdx, aStartPoint, aEndPoint);
            aStartPoint.set(acp1.x, acp3.y, 0.0);
            aEndPoint.set(acp2.x, acp3.y, 0.0);
            DrawGdxLine(mygdx, aStartPoint, aEndPoint);

            aStartPoint.set(acp1.x - m_gdw_window_height / 64.0, acp3.y - m_gdw_window_height / 64.0, 0.0);
            aEndPoint.set(acp1.x + m_gdw_window_height / 64.0, acp3.y + m_gdw_window_height / 64.0, 0.0);
            DrawGdxLine(mygdx, aStartPoint, aEndPoint);
            aStartPoint.set(acp2.x - m_gdw_window_height / 64.0, acp3.y - m_gdw_window_height / 64.0, 0.0);
            aEndPoint.set(acp2.x + m_gdw_window_height / 64.0, acp3.y + m_gdw_window_height / 64.0, 0.0);
            DrawGdxLine(mygdx, aStartPoint, aEndPoint);

            double vectorlaenge = acp2.x - acp1.x;

            string sVectorlaenge = "";
            computeText(vectorlaenge, ref sVectorlaenge);

            vectorlaenge = acp2.x + acp1.x;


            DalreLor.Matrix3d objmat1 = new DalreLor.Matrix3d();
            // Text x is the segment's midpoint: 3 and 6 give 4.5. The text is raised height/64
            // above the line.
            acp3.set(vectorlaenge / 2.0, acp3.y + m_gdw_window_height / 64.0);

            double teiler = m_text_teiler;
            Main.cfgGet(new object[] { "*STIKGDX*" }, ref teiler);
            DalreLor.DataItem newitem = new DalreLor.DataItem();
            newitem.set("TEXT", sVectorlaenge);
            newitem.set("Position", acp3);
            newitem.set("HEIGHT", m_gdw_window_height / teiler);
            newitem.set("ALIGN", "BC");


            DalreLor.Color color1 = new DalreLor.Color();
            color1.setColorIndex(7);


            mycolor = Gdx.color.COLOR_BASE;

            mygdx.imageTxt(null, 16, newitem, color1, objmat1);

        }

        /// <summary>
        /// Formats a distance for a dimension text. adR starts at 1, and Main.acad_unit_cv turns it
        /// into the factor from millimeter to the current output unit, which scales abstand. faktor
        /// 3, clamped to at most 8, goes to Main.cplRtoS as its last argument.
        /// </summary>
        public void computeText(double abstand, ref string text)
        {
            int faktor = 3;
            double adR = 1.0;
            lUnit caid_source = lUnit.LUNIT_MILLIMETER;
            lFormat ausgabeformat = m_ausgabeformat;
            
            Main.acad_unit_cv(ref adR, caid_source, m_ausgabeeinheit);
            switch (ausgabeformat)
            {
                case lFormat.LFORMAT_ARQUITECTURAL_STACKED:
                    faktor = System.Math.Min(0x8, faktor);
                    // The threshold is 1/(1<<3) = 0.125, compared with the unscaled value. 0.1
                    // switches to the plain architectural format; 0 does not switch.
                    if ((System.Math.Abs(abstand) > 0) && (System.Math.Abs(abstand) < (1.0 / (1 << faktor))))
                    {
                        ausgabeformat = lFormat.LFORMAT_ARQUITECTURAL;
                    }
                    break;

                case lFormat.LFORMAT_FEETANDINCHES:
                    faktor = System.Math.Min(0x8, faktor);
                    if ((System.Math.Abs(abstand) > 0) && (System.Math.Abs(abstand) < (1.0 / (1 << faktor))))
                    {
                        ausgabeformat = lFormat.LFORMAT_STANDARD;
                    }
                    break;
            }
            text = "";
            Main.cplRtoS(ref text, (abstand * adR), ausgabeformat, faktor);
            // In metric mode the text is parsed back as a decimal and printed with G29, which
            // drops trailing zeros, so '2500.000' becomes '2500'. decimal.Parse throws if the text
            // is not a plain number. Imperial texts stay as cplRtoS returned them.
            if (text.Length > 0  && !m_is_imperial)
            {
                text = decimal.Parse(text).ToString("G29");
            }
        }

        /// <summary>
        /// One segment of the support chain below the beam. Extension lines run from y = -height/7
        /// down to acp3.y, which the caller sets to -height/4, with ticks and centered text as in
        /// the other dimensions. acp3.x is not read, and acp3 is overwritten with the text
        /// position.
        /// </summary>
        public void drawGdxSupportDimension(Gdx mygdx, DalreLor.Point3d acp1, DalreLor.Point3d acp2, DalreLor.Point3d acp3)
        {
            DalreLor.Point3d aStartPoint = new DalreLor.Point3d();
            DalreLor.Point3d aEndPoint = new DalreLor.Point3d();
            DalreLor.Point3d vec = new DalreLor.Point3d();


            aStartPoint.set(acp1.x, -m_gdw_window_height / 7.0, 0.0);
            aEndPoint.set(acp1.x, acp3.y, 0.0);
            DrawGdxLine(mygdx, aStartPoint, aEndPoint);
            aStartPoint.set(acp2.x, -m_gdw_window_height / 7.0, 0.0);
            aEndPoint.set(acp2.x, acp3.y, 0.0);
            DrawGdxLine(mygdx, aStartPoint, aEndPoint);
            aStartPoint.set(acp1.x, acp3.y, 0.0);
            aEndPoint.set(acp2.x, acp3.y, 0.0);
            DrawGdxLine(mygdx, aStartPoint, aEndPoint);

            aStartPoint.set(acp1.x - m_gdw_window_height / 64.0, acp3.y - m_gdw_window_height / 64.0, 0.0);
            aEndPoint.set(acp1.x + m_gdw_window_height / 64.0, acp3.y + m_gdw_window_height / 64.0, 0.0);
            DrawGdxLine(mygdx, aStartPoint, aEndPoint);
            aStartPoint.set(acp2.x - m_gdw_window_height / 64.0, acp3.y - m_gdw_window_height / 64.0, 0.0);
            aEndPoint.set(acp2.x + m_gdw_window_height / 64.0, acp3.y + m_gdw_window_height / 64.0, 0.0);
            DrawGdxLine(mygdx, aStartPoint, aEndPoint);

            double vectorlaenge = acp2.x - acp1.x;
            string sVectorlaenge = "";
            computeText(vectorlaenge, ref sVectorlaenge);
            

            vectorlaenge = acp2.x + acp1.x;
            
            DalreLor.Matrix3d objmat1 = new DalreLor.Matrix3d();
            acp3.set(vectorlaenge / 2.0, acp3.y + m_gdw_window_height / 64.0);

            double teiler = m_text_teiler;
            Main.cfgGet(new object[] { "*STIKGDX*" }, ref teiler);
            DalreLor.DataItem newitem = new DalreLor.DataItem();
            newitem.set("TEXT", sVectorlaenge);
            newitem.set("Position", acp3);
            newitem.set("HEIGHT", m_gdw_window_height / teiler);
            newitem.set("ALIGN", "BC");


            DalreLor.Color color1 = new DalreLor.Color();
            color1.setColorIndex(7);


            mycolor = Gdx.color.COLOR_BASE;

            mygdx.imageTxt(null, 16, newitem, color1, objmat1);
        }


        /// <summary>
        /// Vertical version of drawGdxTraeger: the member runs from (0,0) to (0, length). The view
        /// height becomes length*1.2 and the width length*1.2*7/3, so a length of 3 gives 3.6 high
        /// by 8.4 wide. The dimension line is placed at x = length/3, and its y is not read in the
        /// vertical branch.
        /// </summary>
        public void drawGdxTraegerEuler(Gdx mygdx, ATH_STD_Beam beam)
        {
            DalreLor.Point3d atraeger_s = new DalreLor.Point3d();
            DalreLor.Point3d atraeger_e = new DalreLor.Point3d();

            double laenge_stab = beam.get();
            m_bar_length = laenge_stab;

            m_gdx_window_width = m_bar_length * 1.2 / m_verhaeltnis;
            m_gdw_window_height = m_bar_length * 1.2;


            atraeger_s.set(0.0, 0.0, 0.0);
            atraeger_e.set(0.0, m_bar_length, 0.0);

            m_beam = true;
            DrawGdxLine(mygdx, atraeger_s, atraeger_e);
            m_beam = false;
            m_actuell = false;
            DalreLor.Point3d ap1 = new DalreLor.Point3d();
            DalreLor.Point3d ap2 = new DalreLor.Point3d();
            DalreLor.Point3d ap3 = new DalreLor.Point3d();


            DalreLor.Vector3d dZi = new DalreLor.Vector3d();
            dZi.set(m_bar_length / 3.0, 0.0, 0.0);




            ap1 = atraeger_s;
            ap2 = atraeger_e;
            ap3.set(atraeger_s.x + dZi.x, atraeger_s.y - m_gdw_window_height * 3.0 / 8.0, atraeger_s.z);
            drawGdxBeamDimension(mygdx, ap1, ap2, ap3, true);


        }

        //  Zeichnen der Lager

        public void DrawGdxsupportEulerSingle(Gdx mygdx, ATH_STD_Support support)
        {
            // Vertical-mode support at (0, distance). gelenkig: a triangle with its tip on the
            // member and its base height/16 to the left, spanning height/8 in y. fest: only within
            // 0.001 of either end, a horizontal line from -height/8 to +height/8 with six hatch
            // strokes, below the member at the start and above it at the end. Other positions get
            // no symbol.
            DalreLor.Point3d point1 = new DalreLor.Point3d();
            DalreLor.Point3d point2 = new DalreLor.Point3d();
            DalreLor.Point3d point3 = new DalreLor.Point3d();
            DalreLor.Point3d point4 = new DalreLor.Point3d();
            DalreLor.Point3d anfangspunkt = new DalreLor.Point3d();

            string name = "";
            double abstand = 0.0;
            support_type style = support_type.fest;
            support.get(ref name, ref abstand, ref style);
            anfangspunkt.set(0.0, abstand, 0.0);
            switch (style)
            {
                case support_type.gelenkig:
                    {
                        point1 = anfangspunkt;

                        point2.set(anfangspunkt.x - m_gdw_window_height / 16.0, anfangspunkt.y - m_gdw_window_height / 16.0);
                        point3.set(anfangspunkt.x - m_gdw_window_height / 16.0, anfangspunkt.y + m_gdw_window_height / 16.0);
                        DalreLor.Vertex vertex = new DalreLor.Vertex();
                        DalreLor.VertexArray vertexarray = new DalreLor.VertexArray();
                        vertex.setStartPoint(point1);
                        vertex.setEndPoint(point2);
                        vertexarray.append(vertex);
                        vertex = new DalreLor.Vertex();
                        vertex.setStartPoint(point2);
                        vertex.setEndPoint(point3);
                        vertexarray.append(vertex);
                        vertex = new DalreLor.Vertex();
                        vertex.setStartPoint(point3);
                        vertex.setEndPoint(point1);
                        vertexarray.append(vertex);

                        DrawGdxVl(mygdx, vertexarray);
                    }
                    break;

                case support_type.fest:
                    {
                        if ((anfangspunkt.y < 0.001) || (anfangspunkt.y > (m_bar_length - 0.001)))
                        {

                            point2.set(anfangspunkt.x - m_gdw_window_height / 8.0, anfangspunkt.y);
                            point3.set(anfangspunkt.x + m_gdw_window_height / 8.0, anfangspunkt.y);
                            DrawGdxLine(mygdx, point2, point3);

                            if (anfangspunkt.y < 0.001)
                            {
                                for (int g = 0; g < 6; g++)
                                {
                                    point2.set((anfangspunkt.x + m_gdw_window_height / 8.0 - g * m_gdw_window_height / 20.0), anfangspunkt.y);
                                    point3.set((anfangspunkt.x + m_gdw_window_height / 8.0 - (g + 1) * m_gdw_window_height / 20.0), anfangspunkt.y - m_gdw_window_height / 20.0);
                                    DrawGdxLine(mygdx, point2, point3);
                                }
                            }
                            else
                            {
                                for (int g = 0; g < 6; g++)
                                {
                                    point2.set((anfangspunkt.x + m_gdw_window_height / 8.0 - g * m_gdw_window_height / 20.0), anfangspunkt.y);
                                    point3.set((anfangspunkt.x + m_gdw_window_height / 8.0 - (g + 1) * m_gdw_window_height / 20.0), anfangspunkt.y + m_gdw_window_height / 20.0);
                                    DrawGdxLine(mygdx, point2, point3);
                                }

                            }
                        }
                    }
                    break;
            }

        }

        /// <summary>
        /// Draws each support in the vertical mode. Only when the support category is active is the
        /// support whose index matches highlighted.
        /// </summary>
        public void drawGdxSupportEuler(Gdx mygdx, ATH_STD_Statik mystatik)
        {
            m_actuell = false;

            Int32 supports_number = 0;

            ATH_STD_Support mysupport = new ATH_STD_Support();
            long anzahl_support = mystatik.getSupport();
            double[] all_support_values = new double[anzahl_support];
            for (int i = 0; i < anzahl_support; i++)
            {
                m_actuell = false;
                if (m_support_act && m_index_welche == i)
                    m_actuell = true;
                mystatik.getSupport(i, ref mysupport);
                if (addValue(all_support_values, supports_number, mysupport.m_distance_from_the_left) == true)
                    supports_number++;

                DrawGdxsupportEulerSingle(mygdx, mysupport);
            }
        }


        /// <summary>
        /// Vertical-mode load: the third getLoad output is the position along the member and the
        /// fifth the value written. It draws a fixed-length arrow and a label at (0, position) for
        /// every load kind.
        /// </summary>
        public void DrawGdxloadEulerSingle(Gdx mygdx, ATH_STD_Load myload)
        {
            double n3 = 0.0;
            double n2 = 0.0;
            double n1 = 0.0;
            double hi = 0.0;
            double aktuelle_lastlaenge = 0.0;
            string name = "";
            Lastfall art = Lastfall.Punktlast;
            Lastart lastart = Lastart.Dauerlast;
            myload.getLoad(ref name, ref art, ref aktuelle_lastlaenge, ref n1, ref hi, ref lastart, ref n2, ref n3);
            DalreLor.Point3d kraftPunkt = new DalreLor.Point3d(0.0, aktuelle_lastlaenge, 0.0);
            DrawGdx_stik_Pfeil(mygdx, kraftPunkt, hi, true);
            DrawGdx_TextForce(mygdx, kraftPunkt, hi, true);

        }

        /// <summary>
        /// Draws loads in model order. Unlike the horizontal mode, the stored index is compared
        /// directly with the loop index, and only when m_pointload_act is set.
        /// </summary>
        public void drawGdxLoadEuler(Gdx mygdx, ATH_STD_Statik mystatik)
        {
            m_actuell = false;
            ATH_STD_Load lload = new ATH_STD_Load();
            long anzahl_loads = mystatik.getLoad();
            for (int i = 0; i < anzahl_loads; i++)
            {
                m_actuell = false;
                if (m_pointload_act && m_index_welche == i)
                    m_actuell = true;
                mystatik.getLoad(i, ref lload);
                DrawGdxloadEulerSingle(mygdx, lload);
            }
        }
    }
}
