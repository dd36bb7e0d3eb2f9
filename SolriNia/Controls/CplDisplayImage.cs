/*
 * Paints the display list held in a Gdx object onto a PictureBox and lets the user zoom, pan and
 * export it. Painting maps each element through the zoom, view and projection matrices to pixels.
 * When the drawing does not fit the window, elements outside the client area are culled. It then
 * draws polylines, point markers, filled or hatched regions with outlines, text outlines and
 * icons. The wheel scales about the cursor, and a middle-button drag changes only the translation
 * of the zoom matrix, starting from the offset saved in m_X and m_Y. A middle double click, a
 * resize or the context menu resets the view with zoomExtents, and every change ends in
 * Invalidate, so Paint redraws from the Gdx state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using DalreLor;

using Color = DalreLor.Color;

namespace SolriNia.Controls
{
    /// <summary>
    /// Fensterzeichenflaeche fuer eMuI
    /// </summary>
    public partial class CplDisplayImage : PictureBox
    {
        /// <summary>
        /// Flag: Flaeche fuellen.
        /// </summary>
        private const uint FLAG_FILL = 1;

        /// <summary>
        /// Flag: Flaeche schraffieren.
        /// </summary>
        private const uint FLAG_HATCH = 2;

        /// <summary>
        /// Flag: Element nicht darstellen.
        /// </summary>
        private const uint FLAG_DISPL_OFF = 4;

        /// <summary>
        /// Flag: Umrandung zeichnen.
        /// </summary>
        private const uint FLAG_BOUNDARY = 16;

        /// <summary>
        /// Flag: Bild in Groesse der Zeichenflaeche.
        /// </summary>
        private const uint FLAG_PIC_DEFAULT_SIZE = 32;

        /// <summary>
        /// Flag: Element wird nur verschoben, nicht skaliert.
        /// </summary>
        private const uint FLAG_USE_TRANSL = 128;

        /// <summary>
        /// Zu zeichnende Daten, Grafik-Gegenstand. Exemplar der Klasse "Gdx"
        /// der freien Grafik-Schnittstelle (free graphics interface).
        /// </summary>
        private Gdx m_gdx;

        /// <summary>
        /// Maus-Position-X bei Beginn der Verschiebung mit der Mittelstaste.
        /// </summary>
        private int mouseX;

        /// <summary>
        /// Maus-Position-Y bei Beginn der Verschiebung mit der Mittelstaste.
        /// </summary>
        private int mouseY;

        /// <summary>
        /// X-Koordinate im Bildschirm vom Mittelpunkt zu Beginn
        /// der Verschiebung mit der Mittelstaste.
        /// </summary>
        private double m_X;

        /// <summary>
        /// Y-Koordinate im Bildschirm vom Mittelpunkt zu Beginn
        /// der Verschiebung mit der Mittelstaste.
        /// </summary>
        private double m_Y;

        /// <summary>
        /// Hatch schraffurer Muster
        /// </summary>
        private CplMap<string, List<double[]>> m_patterns;

        /// <summary>
        /// Disposed in Dispose only when it holds a container; the InitializeComponent shown here
        /// leaves it unset.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Built on a right-button press by CreateContextMenu and then assigned to
        /// ContextMenuStrip, which keeps it from being rebuilt on later presses.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// Menu entry whose Click handler calls zoomExtents.
        /// </summary>
        private ToolStripMenuItem ToolStripMenuItem1;
        /// <summary>
        /// Menu entry whose Click handler hands the current display list to Main.refreshWmf.
        /// </summary>
        private ToolStripMenuItem ToolStripMenuItem2;

        /// <summary>
        /// Do not draw the background. Showing icon only.
        /// </summary>
        public bool m_transparent = false;

        /// <summary>
        /// Frees the icon handle that Bitmap.GetHicon makes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Only wires the event handlers. No Gdx exists until gdx() or SetGdx supplies one; until
        /// then Paint fills the area with the application background colour and the mouse handlers
        /// leave the view alone.
        /// </summary>
        public CplDisplayImage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pointer of the interface "Gdx" which contains graphic data for displaying.
        /// </summary>
        /// <returns>Pointer of the graphic interface.</returns>
        public Gdx gdx()
        {
            // Lazy creation: the first caller gets a new empty Gdx, which from then on is also the
            // object painted and changed by the mouse handlers.
            if (m_gdx == null)
            {
                m_gdx = new Gdx();
            }

            return m_gdx;
        }

        /// <summary>
        /// Set a new Gdx-interface which contains graphic data for drawing.
        /// Destroy existing old Gdx by call Gdx.clear().
        /// </summary>
        /// <param name="gdx">New graphic interface for drawing.</param>
        public void SetGdx(Gdx gdx)
        {
            // The previous Gdx is cleared before the reference is replaced; passing the instance
            // already held clears it and keeps it. Passing null leaves no Gdx, so Paint falls back
            // to the plain background. No Invalidate is issued here, so new content appears on the
            // next paint.
            if (this.m_gdx != null)
            {
                (this.m_gdx).clear();
            }

            this.m_gdx = gdx;
        }

        /// <summary>
        /// Control got the focus.
        /// </summary>
        protected void DisplayImage_GotFocus(object sender, EventArgs e)
        {
            // The cross cursor marks focus; MouseUp after a middle drag also sets the cross again.
            Cursor = Cursors.Cross;
        }

        /// <summary>
        /// Control lost the focus.
        /// </summary>
        private void     DisplayImage_LostFocus(object sender, EventArgs e)
        {
            // Back to the arrow once focus leaves.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Scaling by mouse wheel.
        /// </summary>
        protected void DisplayImage_MouseWheel(object sender, MouseEventArgs e)
        {
            // Without a Gdx there is no zoom matrix to change, so the wheel is ignored.
            if (m_gdx != null)
            {
                // A zero delta would reach the division in the shrink branch below and give an
                // infinite factor.
                if (e.Delta == 0)
                {
                    return;
                }

                // Forward ticks grow by Delta/100 and backward ticks shrink by the reciprocal, so
                // the two directions cancel: Delta 120 gives 1.2, Delta -120 gives 100/120 ≈
                // 0.833, and 1.2 × 0.833 = 1.
                double scale = (e.Delta > 0) ? (0.01 * e.Delta) : (-100.0 / e.Delta);
                Matrix3d mtx1 = new Matrix3d();

                // The scaling is centred on the cursor position in control pixels.
                mtx1.setToScaling(scale,
                    new Point3d(e.Location.X, e.Location.Y));
                // The new scaling is combined with the accumulated zoom matrix rather than
                // replacing it, so ticks multiply: two ticks of 120 give 1.44.
                mtx1 = mtx1.multiply(m_gdx.zoomMtxGet());
                m_gdx.zoomMtxSet(mtx1);

                // The translation of the new zoom is copied into m_X and m_Y, the same values
                // MouseDown stores when a middle drag begins.
                Vector3d trans = mtx1.translation();
                m_X = trans.x;  // Gdx.getOrigin(): durch migration eMuC-048
                m_Y = trans.y;

                // Only requests a repaint; the drawing itself happens in DisplayImage_Paint.
                this.Invalidate();
            }
        }

        /// <summary>
        /// After pressing the button check type of button for startiing
        /// of moving picture or popup window.
        /// </summary>
        /// <param name="sender"> pointer of object</param>
        /// <param name="e">containes information about user and key state
        /// Right - controll show popup window
        /// Middle - call moving picture</param>
        protected void DisplayImage_MouseDown(object sender, MouseEventArgs e)
        {
            // Right button: this only makes sure a context menu exists, and the menu itself is
            // handled through the ContextMenuStrip property.
            if (e.Button == MouseButtons.Right)
            {
                if (this.ContextMenuStrip == null)
                {
                    CreateContextMenu();
                }
            }
            else if (e.Button == MouseButtons.Middle)
            {
                // mit gedrueckter Mittelstaste wird das Bild verschoben
                this.Focus();
                // Name of an embedded cursor resource; when GetManifestResourceInfo returns null
                // the resource is absent and the current cursor stays.
                string cursorFile = "SolriNia.res.hmove.cur";

                if (Assembly.GetExecutingAssembly().GetManifestResourceInfo(cursorFile)
                    != null)
                {
                    // This cursor stays until MouseUp for the middle button sets the cross again.
                    this.Cursor = new Cursor(Assembly.GetExecutingAssembly()
                        .GetManifestResourceStream(cursorFile));
                }

                // A single press records where a drag starts; a press with more than one click
                // resets the view instead.
                if (e.Clicks == 1)
                {
                    if (m_gdx != null)
                    {
                        // Start state of the drag: the zoom translation and the pressed pixel.
                        // MouseMove adds the mouse offset from this pixel to this translation.
                        // Without a Gdx nothing is recorded.
                        Vector3d trans = m_gdx.zoomMtxGet().translation();
                        m_X = trans.x;  // Gdx.getOrigin() dsch migration eMuC-048
                        m_Y = trans.y;
                        mouseX = e.Location.X;
                        mouseY = e.Location.Y;
                    }
                }
                else
                {
                    // Mausdoppelklick mit der mittleren Maustaste
                    zoomExtents();
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                // mit Mausklick wird Fokus auf das Darstellungsbild gesetzt
                this.Focus();
            }
        }

        /// <summary>
        /// Set mouse cursor to cross after moving picture.
        /// </summary>
        /// <param name="sender">pointer of object</param>
        /// <param name="e">information about user</param>
        protected void DisplayImage_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the middle button changes the cursor here; the pan already happened during
            // MouseMove.
            if (e.Button == MouseButtons.Middle)
            {
                this.Cursor = Cursors.Cross;
            }
        }

        /// <summary>
        /// moving DisplayImage when button Middle if pressed
        /// </summary>
        /// <param name="sender">pointer of object</param>
        /// <param name="e">information about user
        /// Middle - call moving picture</param>
        protected void DisplayImage_MouseMove(object sender, MouseEventArgs e)
        {
            // During a move, e.Button reports the button held down, so this runs only while the
            // middle button is pressed.
            if (e.Button == MouseButtons.Middle)
            {
                if (m_gdx != null)
                {
                    Matrix3d xform = m_gdx.zoomMtxGet();
                    // Absolute, not incremental: the translation is rebuilt from the start values
                    // on every event. For example, m_X 50 with the press at x 100 and the mouse
                    // now at 130 gives translation x 80. Only the translation changes; the scale
                    // from the wheel stays.
                    xform.setTranslation(new Vector3d(
                        m_X + (e.Location.X - this.mouseX),
                        m_Y + (e.Location.Y - this.mouseY)));
                    m_gdx.zoomMtxSet(xform);
                    // Each move event repaints, so the drawing follows the mouse while the button
                    // is held.
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Any size change refits the whole drawing and discards the user's zoom and pan, because
        /// zoomExtents resets the zoom matrix to identity.
        /// </summary>
        private void DisplayImage_SizeChanged(object sender, EventArgs e)
        {
            if (m_gdx != null)
            {
                zoomExtents();
            }
        }
        
        /// <summary>
        /// Berechne, welchem Punkt der Bildschirm zugewiesen wird.
        /// </summary>
        /// <param name="p0">Bildschirm-Punkt.</param>
        /// <returns>Zeichen-Punkt</returns>
        public Point3d GetPoint(System.Drawing.Point p0)
        {
            // Without a Gdx there is no mapping, and callers get null.
            if (m_gdx == null)
            {
                return null;
            }

            Point3d p = new Point3d(p0.X, p0.Y);
            // Zoom × view is the pixel chain used in refresh without the projection; inverting it
            // maps a control pixel back to drawing coordinates.
            Matrix3d mtx = m_gdx.zoomMtxGet().multiply(m_gdx.viewMtxGet());
            mtx.invert();
            p.transformBy(mtx);
            return p;
        }

        /// <summary>
        /// Names the ninth of the client area that contains p as a compass direction with N at the
        /// top. Rows and columns are split at integer thirds of Height and Width, and a point
        /// exactly on a border falls into the lower cell. For example, with Width 300, x up to 100
        /// is column 1, 101 to 200 column 2, and above 200 column 3.
        /// </summary>
        public string ViewGet(System.Drawing.Point p)
        {
            // Both default to 1, so negative coordinates count as the first column or row.
            int y0 = 1;
            int x0 = 1;

            // Integer division happens first: with Width 100 the limits are 33 and 66, so x 67 is
            // already column 3.
            if (p.X > (2 * (this.Width / 3)))
            {
                x0 = 3;
            }
            else if (p.X > (this.Width / 3))
            {
                x0 = 2;
            }

            if (p.Y > (2 * (this.Height / 3)))
            {
                y0 = 3;
            }
            else if (p.Y > (this.Height / 3))
            {
                y0 = 2;
            }

            // Every combination of x0 and y0 in 1..3 sets pos below, so the empty string is never
            // returned.
            string pos = "";

            if (x0 == 1)
            {
                if (y0 == 1)
                {
                    pos = "NW";
                }
                else if (y0 == 2)
                {
                    pos = "W";
                }
                else if (y0 == 3)
                {
                    pos = "SW";
                }
            }
            else if (x0 == 2)
            {
                if (y0 == 1)
                {
                    pos = "N";
                }
                else if (y0 == 2)
                {
                    // The centre cell is reported as the digit zero, not as a letter.
                    pos = "0";
                }
                else if (y0 == 3)
                {
                    pos = "S";
                }
            }
            else if (x0 == 3)
            {
                if (y0 == 1)
                {
                    pos = "NE";
                }
                else if (y0 == 2)
                {
                    pos = "E";
                }
                else if (y0 == 3)
                {
                    pos = "SE";
                }
            }

            return pos;
        }

        /// <summary>
        /// Zooming way that all contained graphic elements are
        /// temporary drawn in the control.
        /// </summary>
        public void zoomExtents()
        {
            // display all Vertex
            if (m_gdx != null)
            {
                m_gdx.reduceMemory();
                Point3d ptMin = new Point3d();
                Point3d ptMax = new Point3d();
                // extMaxViewGet fills the drawing extents as seen in the current view direction;
                // this is the box the new view matrix must fit into the client rectangle.
                m_gdx.extMaxViewGet(ref ptMin, ref ptMax);
                // A drawing that is a single point gives equal corners. Widening by one unit on
                // each side makes a 2 × 2 box, so (5,5)-(5,5) becomes (4,4)-(6,6) and the view
                // matrix gets a non-zero size.
                if (ptMin.Equals(ptMax))
                {
                    ptMin.x--;
                    ptMin.y--;
                    ptMax.x++;
                    ptMax.y++;
                }
                // Height is passed before Width. The view matrix holds the fit, and the zoom
                // matrix, which the wheel and drag change, goes back to identity so no earlier
                // zoom or pan survives.
                m_gdx.viewMtxSet(GdxBasics.getViewMtx(ptMin, ptMax,
                    this.ClientRectangle.Height, this.ClientRectangle.Width));
                m_gdx.zoomMtxSet(Matrix3d.kIdentity);
                this.Invalidate();
            }
        }

        private void DisplayImage_Paint(object sender, PaintEventArgs e)
        {
            if (m_gdx == null)
            {
                // With no Gdx the area shows the application background colour from
                // AppPtr.BgColor, read as an OLE colour.
                Color bg = new Color();
                bg.setOleColor(AppPtr.BgColor());
                using (SolidBrush brush = new SolidBrush(bg.asColor()))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
                return;
            }

            refresh(e.Graphics);
        }

        /// <summary>
        /// Draws every displayed element of the Gdx display list, in sorted order, onto dc. State
        /// shared across the pass: pen, whose colour set_color changes per element and whose width
        /// goes back to 1 after thick lines; regIndexHatchS, the last region index already merged
        /// into a hatch; and vlContour, the client outline built once for clipping.
        /// </summary>
        private void refresh(Graphics dc)
        {
            // An exception thrown while drawing ends the pass: elements after the failing one are
            // not drawn, and nothing is reported.
            try
            {
                // set Backcolor 
                Color backColor = m_gdx.backColorGet();
                System.Drawing.Color bkColor = backColor.asColor();
                // The surface is cleared to the Gdx background colour before the transparency
                // choice below, so that colour is painted in either case.
                dc.Clear(bkColor);

                // transparency for icon
                if (m_transparent)
                {
                    bkColor = System.Drawing.Color.Transparent;
                    this.BorderStyle = BorderStyle.FixedSingle;
                }

                // display graphics
                int l = m_gdx.lenGet();
                // With an empty display list only the background is shown.
                if (l == 0)
                {
                    return;
                }

                // A single pen serves all elements; set_color assigns its colour before each draw,
                // and the using block disposes it at the end of the pass.
                using (Pen pen = new Pen(bkColor))
                {
                    // Sortieren nach der darstellungsreihenfolge.
                    m_gdx.displListSort();
                    // Both lengths are converted in place by Main.acad_unit_cv. pt_len is passed
                    // to linetypeCalc and compared with its entries; pix_len is the length below
                    // which draw_vl shows a segment as a one-pixel stub.
                    double pt_len = 0.21;
                    double pix_len = 0.22;
                    Main.acad_unit_cv(ref pt_len, 
                        lUnit.LUNIT_PIXEL);
                    Main.acad_unit_cv(ref pix_len, 
                        lUnit.LUNIT_PIXEL);
                    // Drawing-to-pixel chain used for most elements: the product zoom × view ×
                    // projection.
                    Matrix3d trannsMtx = m_gdx.zoomMtxGet().multiply(
                        m_gdx.viewMtxGet().multiply(m_gdx.projMtxGet()));
                    Matrix3d xformImage = null;
                    // View matrix for a unit square at the client size; setToScaling then keeps
                    // only its x scale as a uniform scale, without the translation.
                    Matrix3d proj2Mtx = GdxBasics.getViewMtx(Point3d.kOrigin, 
                        new Point3d(1, 1), this.ClientRectangle.Height, 
                        this.ClientRectangle.Width);
                    proj2Mtx.setToScaling(proj2Mtx.axis(0).x);

                    // Coordinate system placed at the view translation with the y axis pointing
                    // down (0, -1), matching screen rows that grow downward.
                    Matrix3d viewMtx = new Matrix3d();
                    viewMtx.setCoordSystem(m_gdx.viewMtxGet().translation().asPoint(),
                        Vector3d.kXAxis,
                        new Vector3d(0.0, -1.0),
                        Vector3d.kZAxis);
                    // a is where the drawing origin lands on screen with zoom and view; b is where
                    // it lands with the scale-only chain. moveMtx shifts b onto a, so xformImage
                    // (move × viewMtx × proj2Mtx × projection) puts the origin where the screen
                    // shows it but uses the fixed unit scale instead of the zoom scale.
                    Point3d a = new Point3d();
                    Point3d b = new Point3d();
                    a = a.transformBy(m_gdx.zoomMtxGet().multiply(m_gdx.viewMtxGet()));
                    b = b.transformBy(viewMtx.multiply(proj2Mtx));
                    Matrix3d moveMtx = new Matrix3d();
                    moveMtx.setToTranslation((a.asVector()).sum(
                        (b.asVector()).scale(-1)));
                    xformImage = moveMtx.multiply(viewMtx.multiply(proj2Mtx.multiply(
                                                       m_gdx.projMtxGet())));
                    // Applied to each element's geometry before the element matrix and the pixel
                    // chain.
                    Matrix3d viewDirectionMtx = m_gdx.viewDirectionMtxGet();

                    
                    bool visibilityTest = false;
                    VertexArray vlContour = null;

                    // Screen corners mapped back to drawing coordinates. The bottom-left pixel (0,
                    // Height) gives the minimum and the top-right (Width, 0) the maximum, because
                    // y is flipped.
                    Point3d ptMinView = this.GetPoint(new System.Drawing.Point(0,
                        this.ClientRectangle.Height));
                    Point3d ptMaxView = this.GetPoint(new System.Drawing.Point(
                        this.ClientRectangle.Width, 0));

                    Point3d ptMin = new Point3d();
                    Point3d ptMax = new Point3d();
                    m_gdx.extmaxGet(ref ptMin, ref ptMax);

                    // Culling is switched on only when the drawing extents stick out of the
                    // visible window on some side; when everything fits, no element is tested.
                    if (ptMinView.x > ptMin.x || ptMinView.y > ptMin.y
                        || ptMaxView.x < ptMax.x || ptMaxView.y < ptMax.y)
                    {
                        visibilityTest = true;
                    }

                    // Inverse of the background colour, used by set_color for elements in inverse
                    // mode or whose colour equals the background.
                    backColor.invert();
                    System.Drawing.Color bkColorInv = backColor.asColor();
                    backColor = null;
                    // Highest region index already merged into an earlier hatch; -1 means none. It
                    // lets later iterations drop the hatch bit of regions whose area was hatched
                    // together with a previous one.
                    int regIndexHatchS = -1;

                    for (int k = 0; k < l; k++)
                    {
                        // A null flag counts as no bits: the element is shown and is not drawn at
                        // a fixed size, and a region with no flags is skipped further down.
                        System.Nullable<uint> flag = m_gdx.flagGet(k);
                        // nicht darstellen, wenn Flag = GDX_DISPL_OFF
                        if (flag != null
                            && (flag.GetValueOrDefault() & FLAG_DISPL_OFF) > 0)
                        {
                            continue;
                        }

                        Gdx.type type = m_gdx.typeGet(k);

                        Matrix3d trannsMtxGeom;
                        // FLAG_USE_TRANSL keeps the element at its drawing size and only moves it
                        // with the view. Its anchor is the start of the first vertex for points
                        // and text, and the geometry point for other types. The anchor is mapped
                        // by trannsMtx to set the translation, and xformImage supplies the
                        // unzoomed scale.
                        if (flag != null && (flag.GetValueOrDefault()
                                             & FLAG_USE_TRANSL) > 0)
                        {
                            Point3d geom = new Point3d();
                            if (type == Gdx.type.T_PT || type == Gdx.type.T_TXT)
                            {
                                VertexArray cgArr = new VertexArray();
                                m_gdx.geomGet(ref cgArr, k);
                                // A null array yields the origin as anchor.
                                geom = cgArr != null ? cgArr.getVertex(0).p1 
                                                     : new Point3d();
                            }
                            else
                            {
                                // Schwerpunkt aller anderen Elemente 
                                // aus Abstand der minimalen und 
                                // maximalen Koordinaten ist zu ungenau
                                m_gdx.geomGet(ref geom, k);
                                geom = geom ?? (new Point3d());
                            }

                            Matrix3d mtxTransl = new Matrix3d();
                            mtxTransl.setToTranslation(geom.asVector().transformBy(
                                trannsMtx));
                            trannsMtxGeom = mtxTransl.multiply(xformImage);
                        }
                        else
                        {
                            trannsMtxGeom = trannsMtx;
                        }

                        // Each handled type ends with continue; any other type falls to default
                        // and draws nothing.
                        switch (type)
                        {
                            default:
                                break;

                            case Gdx.type.T_VL:
                            {
                                VertexArray vl = null;
                                m_gdx.geomGet(ref vl, k);
                                // The polyline is first taken into the view direction. vlMatrix
                                // then combines trannsMtxGeom with the element matrix
                                // (trannsMtxGeom × mtx), so one matrix takes the polyline to
                                // pixels.
                                vl.transformBy(viewDirectionMtx);
                                
                                Matrix3d mtx = m_gdx.mtxGet(k);
                                Matrix3d vlMatrix = mtx == null ?
                                                    new Matrix3d(trannsMtxGeom) : 
                                                    trannsMtxGeom.multiply(mtx);
                                mtx = null;

                                // Culling uses a transformed copy, leaving vl in view-direction
                                // coordinates for drawing. An element whose pixel box lies wholly
                                // outside 0..Width or 0..Height is skipped; if extents reports
                                // failure, the element is drawn.
                                if (visibilityTest)
                                {
                                    // out of view
                                    Point3d vlVwMin = new Point3d();
                                    Point3d vlViewMax = new Point3d();
                                    if (vl.getTransformedCopy(
                                        vlMatrix).extents(ref vlVwMin, ref vlViewMax))
                                    {
                                        if (vlViewMax.x < 0
                                            || vlVwMin.x > this.ClientRectangle.Width
                                            || vlViewMax.y < 0
                                            || vlVwMin.y > this.ClientRectangle.Height)
                                        {
                                            continue;
                                        }
                                    }
                                }

                                // Set when a linetype entry equals pt_len; it later turns a broken
                                // line into I_UNKNOWN, the mode in which draw_vl shows very short
                                // segments as one-pixel stubs.
                                bool continuousOnly = false;

                                // Untermusterlaenge
                                double[] linetypeReal = m_gdx
                                    .linetypeCalc(k, pt_len);
                                if (linetypeReal != null)
                                {
                                    if (linetypeReal.Length > 0)
                                    {
                                        double linetypeDist = 0.0;
                                        // linetypeDist is the total length of the pattern, with
                                        // dashes and gaps summed by absolute value; for example,
                                        // entries 0.5 and -0.25 give 0.75.
                                        for (int kk = 0; kk < linetypeReal.Length; kk++)
                                        {
                                            if (linetypeReal[kk] == pt_len)
                                            {
                                                continuousOnly = true;
                                            }

                                            linetypeDist += Math.Abs(linetypeReal[kk]);
                                        }

                                        // A vertical segment one pattern long is sent through the
                                        // same matrices as the polyline. If it ends up shorter
                                        // than one pixel, the pattern is dropped and the line is
                                        // drawn without dashes.
                                        Vertex linetypeMeasure = new Vertex(
                                            Point3d.kOrigin, new Point3d(0.0,
                                                linetypeDist));
                                        linetypeMeasure.transformBy(viewDirectionMtx);
                                        linetypeMeasure.transformBy(vlMatrix);

                                        if (linetypeMeasure.bulgLen() < 1.0)
                                        {
                                            linetypeReal = null;
                                        }
                                    }

                                    // Stationen auf Untermusterlinie umrechnen
                                    if (linetypeReal != null)
                                    {
                                        GdxBasics.cpl_gdx_image_vl_measure(ref vl,
                                            linetypeReal);
                                    }
                                }

                                vl_info vlInfo = vl_info.I_UNKNOWN;

                                // Broken lines (after dash splitting) are drawn segment by
                                // segment, as I_UNKNOWN if a pt_len entry was found and as
                                // I_NO_DOTS otherwise. Unbroken closed lines become one polygon,
                                // and unbroken open lines one polyline.
                                if (!vl.isContinuous())
                                {
                                    if (continuousOnly)
                                    {
                                        vlInfo = vl_info.I_UNKNOWN;
                                    }
                                    else
                                    {
                                        vlInfo = vl_info.I_NO_DOTS;
                                    }
                                }
                                else if (vl.isClosed())
                                {
                                    vlInfo = vl_info.I_CLOSED;
                                }
                                else
                                {
                                    vlInfo = vl_info.I_CONTINUOUS;
                                }

                                // Konturen mit gebogenen Abschnittenwerden in einzelne gerade Abschnitte aufgeteilt
                                GdxBasics.cpl_gdx_image_vl_split(ref vl);

                                // Darstellung
                                set_color(k, flag, pen, ref bkColor, 
                                          ref bkColorInv, false);

                                // A thickness other than 1 widens the shared pen for this element
                                // only, and the width goes back to 1 afterwards so the next
                                // element starts thin. A thickness of 0 also counts as changed and
                                // sets width 0.
                                System.Nullable<uint> thicknessDraw 
                                    = m_gdx.l_thicknGet(k);
                                bool penChanged = (thicknessDraw != null &&
                                                   thicknessDraw.GetValueOrDefault()
                                                   != 1 && thicknessDraw != null);
                                if (penChanged)
                                {
                                    pen.Width = thicknessDraw.Value;
                                }

                                // vl is still in view-direction coordinates; vlMatrix is applied
                                // inside draw_vl.
                                draw_vl(dc, pen, pix_len, vlInfo, vl,
                                    vlMatrix);

                                if (penChanged)
                                {
                                    pen.Width = 1;
                                }

                                continue;
                            }

                            case Gdx.type.T_PT:
                            {
                                // A missing point is drawn at the drawing origin.
                                Point3d pt = null;
                                m_gdx.geomGet(ref pt, k);
                                pt = pt ?? (new Point3d());

                                // Punkt-Koordinaten liegen im Raum
                                Matrix3d mtx = m_gdx.mtxGet(k);
                                // The element matrix goes onto the point first, then the view
                                // direction, then the pixel chain.
                                if (mtx != null)
                                {
                                    pt.transformBy(mtx);
                                    mtx = null;
                                }
                                
                                pt.transformBy(viewDirectionMtx);
                                pt.transformBy(trannsMtxGeom);
                                // Mittelpunkt des Kreuzes
                                int x0 = (int) pt.x;
                                int y0 = (int) pt.y;
                                // pdSize is in drawing units when positive and in pixels
                                // otherwise. A positive size is scaled by the on-screen length of
                                // a unit X vector, so size 5 at 4 pixels per unit gives len 20 and
                                // len2 10. A negative size such as -8 is not scaled and becomes 8
                                // pixels through Math.Abs; 0 gives zero-size markers.
                                int len = (int) m_gdx.pdSizeGet(k);

                                if (len > 0)
                                {
                                    len = (int) ((new Vector3d(Vector3d.kXAxis))
                                                 .transformBy(trannsMtxGeom)
                                                 .abs()
                                                 * m_gdx.pdSizeGet(k));
                                }

                                len = Math.Abs(len);

                                // Half size, used to draw out from the centre; len 7 gives len2 3,
                                // so odd sizes lose one pixel.
                                int len2 = len >> 1;

                                // color of point
                                set_color(k, flag, pen, ref bkColor, 
                                          ref bkColorInv, false);
                                
                                // pdMode bits: 0x8 draws a filled square and nothing else. 0x20
                                // (circle) and 0x40 (frame) can combine with a cross. 0x1 together
                                // with 0x2 gives the diagonal cross. Without 0x1, 0x2 gives the
                                // upright cross, 0x4 the north tick, and neither of them a
                                // two-pixel dash.
                                int mode = m_gdx.pdModeGet(k);

                                // square
                                if ((mode & 0x8) != 0)
                                {
                                    // Filled with the pen colour chosen by set_color.
                                    using (SolidBrush brush = new SolidBrush(pen.Color))
                                    {
                                        dc.FillRectangle(brush,
                                            x0 - len2, y0 - len2, len, len);
                                    }

                                    continue;
                                }

                                // circle
                                if ((mode & 0x20) != 0)
                                {
                                    dc.DrawEllipse(pen, 
                                        x0 - len2, y0 - len2, len, len);
                                }

                                // frame
                                if ((mode & 0x40) != 0)
                                {
                                    dc.DrawRectangle(pen,
                                        x0 - len2, y0 - len2, len, len);
                                }

                                // diagonal cross
                                if ((mode & 0x1) != 0)
                                {
                                    // With 0x1 set but not 0x2, no cross is drawn at all.
                                    if ((mode & 0x2) != 0)
                                    {
                                        dc.DrawLine(pen, x0, y0,
                                            x0 - len2, y0 - len2);
                                        dc.DrawLine(pen, x0, y0,
                                            x0 - len2, y0 + len2);
                                        dc.DrawLine(pen, x0, y0,
                                            x0 + len2, y0 - len2);
                                        dc.DrawLine(pen, x0, y0,
                                            x0 + len2, y0 + len2);
                                    }
                                }
                                else
                                {
                                    // cross
                                    if ((mode & 0x2) != 0)
                                    {
                                        dc.DrawLine(pen, x0, y0, x0, y0 - len2);
                                        dc.DrawLine(pen, x0, y0, x0, y0 + len2);
                                        dc.DrawLine(pen, x0, y0, x0 + len2, y0);
                                        dc.DrawLine(pen, x0, y0, x0 - len2, y0);
                                    }
                                    else
                                    {
                                        // half cross - north
                                        if ((mode & 0x4) != 0)
                                        {
                                            dc.DrawLine(pen, x0, y0, x0, y0 - len2);
                                        }
                                        else
                                        {
                                            // Smallest marker: a horizontal line from x0-1 to
                                            // x0+1, whatever len is.
                                            dc.DrawLine(pen, x0 - 1, y0, x0 + 1, y0);
                                        }
                                    }
                                }

                                continue;
                            }

                            case Gdx.type.T_REG:
                            {
                                Vertex2Array regl = null;
                                m_gdx.geomGet(ref regl, k);

                                // weder fuellen, schraffieren noch umranden
                                if (flag == null
                                    || (flag.GetValueOrDefault()
                                        & (FLAG_FILL | FLAG_HATCH | FLAG_BOUNDARY)) == 0)
                                {
                                    // A region with no fill, hatch or boundary bit, or with no
                                    // flags at all, is not drawn.
                                    continue;
                                }

                                Matrix3d mtx = m_gdx.mtxGet(k);

                                // Culling tests only the first contour of the region.
                                if (visibilityTest)
                                {
                                    // out of view
                                    VertexArray regTrans = regl.getVertexArray(0)
                                        .transformBy(viewDirectionMtx);
                                    Matrix3d mtx1 = mtx == null ?
                                                    new Matrix3d(trannsMtxGeom) :
                                                    trannsMtxGeom.multiply(mtx);
                                    regTrans.transformBy(mtx1);
                                    Point3d regMin = new Point3d();
                                    Point3d regMax = new Point3d();

                                    if (regTrans.extents(ref regMin, ref regMax))
                                    {
                                        if (regMax.x < 0
                                            || regMin.x > this.ClientRectangle.Width
                                            || regMax.y < 0
                                            || regMin.y > this.ClientRectangle.Height)
                                        {
                                            continue;
                                        }
                                    }
                                }

                                // Gruppe von Konturen zusammenfassen
                                // Profilkontur (first contour) als Inputbereich 
                                // zur Summierung nachbarschaftlicher Konturen
                                if ((flag.GetValueOrDefault() & FLAG_HATCH) > 0
                                    && regIndexHatchS >= k)
                                {
                                    // Kontur wurde bereits mit der vorherigen
                                    // Kontur schraffiert.
                                    flag = flag.GetValueOrDefault() & ~FLAG_HATCH;
                                }

                                // From here flag may differ from the stored flag. The hatch bit
                                // was cleared above when regIndexHatchS shows this region was
                                // merged into an earlier hatch, and it is cleared again below when
                                // the pattern is rejected.
                                HatchPropGdx hatchSt = null;
                                List<double[]> patternList = null;
                                
                                if ((flag.GetValueOrDefault() & FLAG_HATCH) != 0)
                                {
                                    // Hatch properties are read only while the hatch bit is still
                                    // set.
                                    hatchSt = m_gdx.hatchGet(k);
                                }

                                if (hatchSt != null)
                                {
                                    // m_patterns caches, across paints, the pattern list that
                                    // cpl_gdx_pattern_test produced for each pattern name; only an
                                    // index of 0 or more counts as a hit.
                                    int? patternIndex = null;
                                    if (m_patterns != null)
                                    {
                                        patternIndex = m_patterns
                                                        .IndexOfKey(hatchSt.pattern);
                                    }

                                    bool getPattern = (patternIndex != null 
                                                       && patternIndex >= 0);
                                    if (getPattern)
                                    {
                                        patternList = m_patterns.Values[(int)patternIndex];
                                    }

                                    // A cached empty list marks the pattern as unusable. The hatch
                                    // bit is dropped and, unlike a failed test below, no fill is
                                    // set in its place.
                                    if (getPattern && patternList != null
                                                   && patternList.Count == 0)
                                    {
                                        // wrong pattern
                                        flag = flag.GetValueOrDefault() & ~FLAG_HATCH;
                                    }
                                    else
                                    {
                                        Matrix3d mtxHatch = mtx == null ? new Matrix3d(trannsMtxGeom) : mtx.multiply(trannsMtxGeom);

                                        // cpl_gdx_pattern_test checks the pattern against mtxHatch
                                        // and fills patternList by reference; on failure the
                                        // region is filled instead of hatched.
                                        if (!GdxBasics.cpl_gdx_pattern_test(hatchSt, mtxHatch, ref patternList))
                                        {
                                            // wrong pattern: fill instead
                                            flag = flag.GetValueOrDefault() &
                                                   ~FLAG_HATCH;
                                            flag = flag.GetValueOrDefault() | FLAG_FILL;
                                        }

                                        // A name seen for the first time is stored with whatever
                                        // list the test left, so later paints skip the test for
                                        // it.
                                        if (!getPattern)
                                        {
                                            if (m_patterns == null)
                                            {
                                                m_patterns = new CplMap<string,
                                                    List<double[]>>();
                                            }
                                            m_patterns.Add(hatchSt.pattern,
                                                patternList);
                                        }
                                    }
                                }

                                // fill region
                                if ((flag.GetValueOrDefault() 
                                    & (FLAG_FILL | FLAG_HATCH)) != 0)
                                {
                                    // viewMtx1 takes region geometry straight to pixels: element
                                    // matrix, then view direction, then trannsMtxGeom.
                                    Matrix3d viewMtx1 = mtx == null ?
                                        trannsMtxGeom.multiply(viewDirectionMtx) : 
                                        trannsMtxGeom.multiply(viewDirectionMtx.multiply(mtx));

                                    // true selects the fill colour (fcolorRef) instead of the line
                                    // colour.
                                    set_color(k, flag, pen, ref bkColor, 
                                        ref bkColorInv, true);

                                    if ((flag.GetValueOrDefault()
                                         & FLAG_HATCH) != 0)
                                    {
                                        // Konturen zusammenfassen
                                        regIndexHatchS = k;
                                        // Following regions are merged one by one while each is
                                        // shown, is a region with the hatch bit, has the same
                                        // pattern, angle, scale and cross setting, resolves to the
                                        // same pen colour and element matrix, and unites with the
                                        // region so far into exactly one region. The first
                                        // mismatch ends the merge. regIndexHatchS then holds the
                                        // last merged index, so those regions lose only their
                                        // hatch bit when the loop reaches them.
                                        for (int i3 = k + 1; i3 < m_gdx.lenGet(); i3++)
                                        {
                                            System.Nullable<uint> afterFlag 
                                                = m_gdx.flagGet(i3);
                                            if (afterFlag != null && ((afterFlag.GetValueOrDefault()
                                                & FLAG_DISPL_OFF) > 0))
                                            {
                                                break;
                                            }

                                            if (m_gdx.typeGet(i3) != Gdx.type.T_REG    // eMuC-159
                                                || afterFlag == null)
                                            {
                                                break;
                                            }

                                            if ((afterFlag.GetValueOrDefault() 
                                                 & FLAG_HATCH) == 0)
                                            {
                                                break;
                                            }

                                            // Schraffur gleich
                                            HatchPropGdx hatchSt1 = m_gdx.hatchGet(i3);

                                            if (hatchSt1 == null
                                                || hatchSt.pattern != hatchSt1.pattern
                                                || hatchSt.angle != hatchSt1.angle
                                                || hatchSt.scale != hatchSt1.scale
                                                || hatchSt.cross != hatchSt1.cross)
                                            {
                                                break;
                                            }
                                            
                                            System.Drawing.Color custColor = pen.Color;
                                            set_color(i3, afterFlag, pen, ref bkColor, 
                                                ref bkColorInv, true);

                                            // set_color for the candidate overwrites the pen; when
                                            // its colour differs, the saved colour is put back and
                                            // the merge stops.
                                            if (pen.Color != custColor)
                                            {
                                                pen.Color = custColor;
                                                break;
                                            }
                                            
                                            // Schraffuraum: gleiche Matrixen vorhanden?
                                            Matrix3d mtx1 = mtx ?? Matrix3d.kIdentity;
                                            Matrix3d mtx2 = m_gdx.mtxGet(i3) ?? Matrix3d.kIdentity;

                                            if (!mtx1.isEqualTo(mtx2))
                                            {
                                                break;
                                            }

                                            Vertex2Array regl1 = null;
                                            m_gdx.geomGet(ref regl1, i3);

                                            Vertex3Array regNew = new Vertex3Array();
                                            // gRegionUnion must succeed and give exactly one
                                            // region; that union then becomes the region to hatch.
                                            if (!Main.gRegionUnion(regl, regl1,
                                                ref regNew) || (regNew.len() != 1))
                                            {
                                                break;
                                            }

                                            regl = regNew.getVertex2Array(0);
                                            regIndexHatchS = i3;
                                        }
                                    }

                                    // reduce precision to the scale out of view
                                    if (visibilityTest && regl.len() == 1)
                                    {
                                        // Only while culling, and only for a single contour: the
                                        // contour is taken to pixels and, when it lies in a plane
                                        // facing +Z, clipped to the client rectangle, so the later
                                        // fill or hatch works on the visible part.
                                        VertexArray gRegOut = regl.getVertexArray(0)
                                            .transformBy(viewMtx1);

                                        if (gRegOut.normal().isEqualTo(Vector3d.kZAxis))
                                        {
                                            // 2dregion
                                            if (vlContour == null)
                                            {
                                                // The client outline is built on first use and
                                                // reused for every later region in the same pass.
                                                vlContour = Main.gOutline(1,
                                                    Vector3d.kNull,
                                                    new double[] {
                                            this.ClientRectangle.Width, this.ClientRectangle.Height });

                                            }

                                            // The contour is shifted to z = 0, using the z of its
                                            // first vertex, before the intersection. The result is
                                            // shifted back and mapped from pixels to region
                                            // coordinates with the inverse of viewMtx1.
                                            Matrix3d vfMtx = new Matrix3d().setToTranslation(
                                                new Vector3d(0.0, 0.0, gRegOut.getVertex(0).p1.z));
                                            gRegOut.transformBy(vfMtx.inverse());

                                            Vertex3Array vfOut = new Vertex3Array();
                                            Main.gVlOrientSet(ref gRegOut);

                                            // The clipped region replaces regl only when the
                                            // intersection succeeds with exactly one result;
                                            // otherwise the unclipped region is kept.
                                            if (Main.gRegionSect(new Vertex2Array(gRegOut),
                                                new Vertex2Array(vlContour), ref vfOut) && 
                                                (vfOut.len() == 1))
                                            {
                                                regl = vfOut.getVertex2Array(0).transformBy(viewMtx1.inverse().multiply(vfMtx));
                                            }
                                        }
                                    }

                                    // Konturstuecke, die sich ueberdecken, auftrennen
                                    GdxBasics.cpl_gdx_image_reg_split(ref regl);

                                    if ((flag.GetValueOrDefault() 
                                          & FLAG_FILL) != 0)
                                    {
                                        // When both fill and hatch bits are set, fill takes
                                        // precedence.
                                        draw_fill(dc, pen,
                                            regl.getTransformedCopy(viewMtx1));
                                    }
                                    else
                                    {
                                        if ((flag.GetValueOrDefault() 
                                                              & FLAG_HATCH) != 0
                                            && patternList != null
                                            && patternList.Count > 0)
                                        {
                                            // Profilkonturen mit Schraffur
                                            VertexArray hatchContour 
                                                = GdxBasics.cpl_gdx_image_reg_hatch2(regl,
                                                    hatchSt, patternList);

                                            // If no hatch lines come back (null or empty), nothing
                                            // is drawn for the hatch.
                                            if ((hatchContour != null) && 
                                                (hatchContour.len() > 0))
                                            {
                                                // test for noContinuous
                                                bool continuousOnly = false;
                                                // continuousOnly is set when any pattern line has a
                                                // 0.0 value from index 5 on; it then selects
                                                // I_UNKNOWN, like pt_len entries do for polylines.
                                                // The first five values of each line are not tested,
                                                // and lines with five or fewer values are skipped.
                                                for (int i = 0; i < patternList.Count
                                                        && !continuousOnly; i++)
                                                {
                                                    for (int j = 0; j < (patternList[i].Length - 5);
                                                         j++)
                                                    {
                                                        if (patternList[i][j + 5] == 0.0)
                                                        {
                                                            continuousOnly = true;
                                                            break;
                                                        }
                                                    }
                                                }

                                                // Speicher freigeben
                                                regl = null;
                                                // regl was set to null just above; the boundary step
                                                // below reads the geometry again with geomGet.
                                                patternList = null;
                                                hatchSt = null;

                                                draw_vl(dc, pen, pix_len,
                                                    (continuousOnly 
                                                     ? vl_info.I_UNKNOWN 
                                                     : vl_info.I_NO_DOTS),
                                                    hatchContour,
                                                    viewMtx1);
                                            }
                                        }
                                    }
                                }

                                // Boundaries do not depend on fill or hatch and use the stored
                                // region, not the merged or clipped one.
                                if ((flag.GetValueOrDefault() &
                                                      FLAG_BOUNDARY) == 0)
                                {
                                    continue;
                                }

                                // draw boundaries
                                m_gdx.geomGet(ref regl, k);
                                regl.transformBy(viewDirectionMtx);
                                // mtx3 maps view-direction coordinates to pixels (trannsMtxGeom ×
                                // element matrix), built the same way as vlMatrix for polylines.
                                Matrix3d mtx3 = mtx == null ?
                                                new Matrix3d(trannsMtxGeom) : 
                                                trannsMtxGeom.multiply(mtx);

                                set_color(k, flag, pen, ref bkColor, 
                                          ref bkColorInv, false);

                                // Same linetype handling as for polylines: a pt_len entry sets
                                // continuousOnly1, and a pattern shorter than one pixel on screen
                                // is dropped.
                                bool continuousOnly1 = false;

                                double[] linetypeReal1 
                                    = m_gdx.linetypeCalc(k, pt_len);

                                if (linetypeReal1 != null 
                                    && linetypeReal1.Length > 0)
                                {
                                    double linetypeDist = 0.0;
                                    for (int kk1 = 0; kk1 < linetypeReal1.Length;
                                         kk1++)
                                    {
                                        if (linetypeReal1[kk1] == pt_len)
                                        {
                                            continuousOnly1 = true;
                                        }

                                        linetypeDist += Math.Abs(linetypeReal1[kk1]);
                                    }

                                    Vertex linetypeMeasure = new Vertex(Point3d.kOrigin, 
                                        new Point3d(0.0, linetypeDist));
                                    linetypeMeasure.transformBy(viewDirectionMtx);
                                    linetypeMeasure.transformBy(mtx3);

                                    if (linetypeMeasure.bulgLen() < 1.0)
                                    {
                                        linetypeReal1 = null;
                                    }
                                }

                                // Darstellung
                                System.Nullable<uint> thicknessDraw = m_gdx.l_thicknGet(k);
                                // Same rule as for polylines: a thickness other than 1 widens the
                                // pen until the contours are drawn.
                                bool penChanged = (thicknessDraw != null && (thicknessDraw.GetValueOrDefault() 
                                                                             != 1));

                                if (penChanged)
                                {
                                    pen.Width = thicknessDraw.Value;
                                }

                                // Konturen werden je nach Linientyp in einzelne 
                                // Abschnitte aufgeteilt und dementsprechend gezeichnet
                                vl_info vlInfo = ((linetypeReal1 == null) ?
                                    vl_info.I_CLOSED : (continuousOnly1 
                                    ? vl_info.I_UNKNOWN : vl_info.I_NO_DOTS));

                                // Without a linetype each contour is drawn as one closed polygon.
                                // With a linetype, each contour is measured, split and drawn
                                // segment by segment, as I_UNKNOWN when a pt_len entry was found.
                                for (int i2 = 0; i2 < regl.len(); i2++)
                                {
                                    VertexArray vl = regl.getVertexArray(i2);
                                    if (linetypeReal1 != null)
                                    {
                                        GdxBasics.cpl_gdx_image_vl_measure(ref vl,
                                            linetypeReal1);
                                    }
                                    GdxBasics.cpl_gdx_image_vl_split(ref vl);
                                    draw_vl(dc, pen, pix_len, vlInfo, vl, mtx3);
                                }

                                if (penChanged)
                                {
                                    pen.Width = 1;
                                }

                                continue;
                            }

                            case Gdx.type.T_TXT:
                            {
                                // Each entry of the text geometry is a Vertex2Array of contours.
                                Vertex3Array txt = null;
                                m_gdx.geomGet(ref txt, k);

                                Matrix3d mtx = m_gdx.mtxGet(k);
                                Matrix3d txtTrnsMtx = mtx == null ? 
                                                      trannsMtxGeom.multiply( 
                                                      viewDirectionMtx) :
                                                      trannsMtxGeom.multiply( 
                                                      viewDirectionMtx.multiply(mtx));
                                mtx = null;
                                // The whole text is taken to pixels once, so the draw calls below
                                // get no matrix.
                                txt.transformBy(txtTrnsMtx);

                                set_color(k, flag, pen, ref bkColor, 
                                          ref bkColorInv, false);

                                // The first pass fills each entry whose first contour is closed.
                                // The second pass outlines every contour, so outlines lie on top
                                // of the fills.
                                for (int l1 = 0; l1 < txt.len(); l1++)
                                {
                                    Vertex2Array zeich = txt.getVertex2Array(l1);
                                    if (zeich.getVertexArray(0).isClosed())
                                    {
                                        draw_fill(dc, pen, zeich);
                                    }
                                }

                                // Darstellung
                                for (int l2 = 0; l2 < txt.len(); l2++)
                                {
                                    Vertex2Array zeich = txt.getVertex2Array(l2);

                                    for (int l3 = 0; l3 < zeich.len(); l3++)
                                    {
                                        draw_vl(dc, pen, pix_len,
                                            vl_info.I_CLOSED,
                                            zeich.getVertexArray(l3));
                                    }
                                }

                                continue;
                            }

                            case Gdx.type.T_PIC:
                            {
                                // The picture rectangle is taken from the geometry without any
                                // view or zoom matrix, so it is in control pixels.
                                VertexArray polygon = new VertexArray();
                                m_gdx.geomGet(ref polygon, k);

                                Point3d picMin = new Point3d();
                                Point3d picMax = new Point3d();

                                // FLAG_PIC_DEFAULT_SIZE or a null polygon uses the whole client
                                // area, and an empty polygon skips the element. Otherwise the
                                // corners are the start of the first vertex and the end of the
                                // vertex at index -1.
                                if (flag != null && ((flag.GetValueOrDefault()
                                                      & FLAG_PIC_DEFAULT_SIZE) > 0))
                                {
                                    picMax.set(this.ClientRectangle.Width,
                                        this.ClientRectangle.Height);
                                }
                                else if (polygon != null)
                                {
                                    if (polygon.len() == 0)
                                    {
                                        continue;
                                    }
                                    picMin = polygon.getVertex(0).p1;
                                    picMax = polygon.getVertex(-1).p2;
                                }
                                else
                                {
                                    picMax.set(this.ClientRectangle.Width,
                                        this.ClientRectangle.Height);
                                }

                                // Width and height are truncated differences; corners given in
                                // reverse order give a negative size.
                                Rectangle coord = new Rectangle((int) picMin.x,
                                    (int)picMin.y, (int)(picMax.x - picMin.x),
                                    (int)(picMax.y - picMin.y));

                                // Non-empty text names an image; null or empty text lets pdMode
                                // choose a system icon.
                                string messageText = m_gdx.txtGet(k);
                                int pdMode = m_gdx.pdModeGet(k);

                                if (messageText != null && messageText.Length > 0)
                                {
                                    // Default displayimages
                                    string fullPath = "";    
                                    Icon ic = null;
                                    Bitmap bit = null;
                                    // Lookup order: a resource of the application's resource
                                    // class, then a file found by Main.cpl_file_find, then an icon
                                    // embedded in the Windows Forms assembly beside Control. A
                                    // resource may be a Bitmap or an Icon. A found file is loaded
                                    // only for the .ico or .bmp extension, compared in lower case;
                                    // any other file yields no image.
                                    System.Resources.ResourceManager rm = new System.Resources.ResourceManager("SolriNia.Properties.Resources", 
                                        typeof(SolriNia.Properties.Resources).Assembly);
                                    object iconObject = rm.GetObject(messageText);

                                    if (iconObject != null)
                                    {
                                        bit = iconObject as Bitmap;
                                        ic = iconObject as Icon;
                                    }
                                    else if (Main.cpl_file_find(messageText, 
                                             ref fullPath))
                                    {
                                        // A path of four characters or fewer is not loaded.
                                        if (fullPath.Length > 4)
                                        {
                                            fullPath = fullPath.ToLower();
                                            if (fullPath.EndsWith(".ico"))
                                            {
                                                ic = new Icon(fullPath);
                                            }
                                            else if (fullPath.EndsWith(".bmp"))
                                            {
                                                bit = new Bitmap(fullPath);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A missing embedded icon throws; the exception is caught
                                        // here, so the element just shows nothing.
                                        try
                                        {
                                            // Windows-Image
                                            ic = new Icon(typeof(Control),
                                                messageText);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }

                                    // A bitmap is drawn through an icon made from its handle, and
                                    // that handle is released with DestroyIcon after the icon and
                                    // bitmap are disposed.
                                    IntPtr hIcon = IntPtr.Zero;
                                    if (bit != null)
                                    {
                                        hIcon = bit.GetHicon();
                                        ic = Icon.FromHandle(hIcon);
                                    }

                                    if (ic != null)
                                    {
                                        // DrawIcon stretches the icon to coord.
                                        dc.DrawIcon(ic, coord);
                                        ic.Dispose();
                                    }

                                    if (bit != null)
                                    {
                                        bit.Dispose();
                                        // An icon from a handle does not own it; user32 is Windows' only.
                                        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                                        {
                                            DestroyIcon(hIcon);
                                        }
                                    }
                                }
                                else
                                {
                                    // Each listed pdMode value draws the system icon named in its
                                    // case label; any other value draws nothing.
                                    switch (pdMode)
                                    {
                                        case 32512: // E_ICON
                                            dc.DrawIcon(SystemIcons.Application,
                                                coord);
                                            break;

                                        case 32513: // E_ERROR
                                            dc.DrawIcon(SystemIcons.Error, coord);
                                            break;

                                        case 32514: // E_QUESTION
                                            dc.DrawIcon(SystemIcons.Question,
                                                coord);
                                            break;

                                        case 32515: // E_WARNING
                                            dc.DrawIcon(SystemIcons.Exclamation,
                                                coord);
                                            break;

                                        case 32516: // E_INFORMATION
                                            dc.DrawIcon(SystemIcons.Asterisk,
                                                coord);
                                            break;

                                        case 32517: // E_WINLOGO
                                            dc.DrawIcon(SystemIcons.WinLogo,
                                                coord);
                                            break;

                                        case 32518: // E_SHIELD
                                            dc.DrawIcon(SystemIcons.Shield,
                                                coord);
                                            break;

                                        default:
                                            break;
                                    }
                                }

                                continue;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets pen.Color for element k. GdxBasics.color_index picks a colour mode from the flag.
        /// The default mode uses the element's own colour: the fill colour when fcolor is true, the
        /// line colour otherwise, and a new Color when none is stored. Colour index -1 switches to
        /// inverse mode. Modes other than default and inverse read the Gdx colour table.
        /// </summary>
        private void set_color(int k, uint? flag, Pen pen, 
            ref System.Drawing.Color bkColor, 
            ref System.Drawing.Color bkColorInv, bool fcolor)
        {
            Gdx.color colorGdx = GdxBasics.color_index(flag);

            if (colorGdx == default(Gdx.color))
            {
                // individual colour
                Color cp = fcolor ? m_gdx.fcolorRef(k) : m_gdx.colorRef(k);
                if (cp == null)
                {
                    cp = new Color();
                }

                // Farbindex -1 wird invertiert
                if (cp.colorIndex() == -1)
                {
                    colorGdx = Gdx.color.CMODE_INVERSE;
                }
                else
                {
                    pen.Color = cp.asColor();
                }
            }
            else if (colorGdx != Gdx.color.CMODE_INVERSE)
            {
                Color cp = new Color();
                m_gdx.colorTabRef(ref cp, colorGdx);
                pen.Color = cp.asColor();
            }

            // The comparison uses bkColor, which refresh sets to Transparent in transparent mode;
            // the ref parameters are only read here.
            if (colorGdx == Gdx.color.CMODE_INVERSE || bkColor == pen.Color)
            {
                // color of control background, that wouldn't be visible
                pen.Color = bkColorInv;
            }
        }

        /// <summary>
        /// cpl_gdx_image_reg_fill turns the region into arrays of segments. Each segment is drawn
        /// as one line with coordinates truncated to whole pixels, so the fill is made of lines in
        /// the pen colour. regl must already be in pixel coordinates.
        /// </summary>
        private static void draw_fill(Graphics dc, Pen pen, 
            Vertex2Array regl)
        {
            // Profilkonturstuecke, die sich ueberdecken, werden aufgetrennt
            regl = GdxBasics.cpl_gdx_image_reg_fill(regl);

            for (int l = 0; l < regl.len(); l++)
            {
                VertexArray fill = regl.getVertexArray(l);

                // Darstellung
                for (int k = 0; k < fill.len(); k++)
                {
                    Vertex vertex = fill.getVertex(k);
                    dc.DrawLine(pen, (int) vertex.p1.x, (int) vertex.p1.y,
                        (int)vertex.p2.x, (int)vertex.p2.y);
                }
            }
        }

        /// <summary>
        /// I_CLOSED and I_CONTINUOUS make draw_vl paint the whole contour in one call; I_UNKNOWN
        /// and I_NO_DOTS make it paint segment by segment.
        /// </summary>
        private enum vl_info
        {
            I_UNKNOWN = 0,		// unbekannt, Gewichtung erforderlich
            I_NO_DOTS			// ohne Untermuster
            , I_CONTINUOUS,	// nur Untermuster, das komplette Stueck wird als Strich gezeichnet
            I_CLOSED			// polygon
        };

        /// <summary>
        /// pt_len here receives pix_len from refresh; mtx, when given, maps the geometry to pixels
        /// before drawing.
        /// </summary>
        private static void draw_vl(Graphics dc, Pen pen, double pt_len, 
            vl_info info, VertexArray vl, Matrix3d mtx = null)
        {
            if (info == vl_info.I_CLOSED || info == vl_info.I_CONTINUOUS)
            {
                if (mtx != null)
                {
                    vl.transformBy(mtx);
                }

                // Points come from pts() and are truncated to integers; an empty list draws
                // nothing.
                Point3dArray line = vl.pts();
                if (line.len() == 0)
                {
                    return;
                }

                System.Drawing.Point[] points = new System.Drawing.Point[line.len()];
                for (int k = 0; k < line.len(); k++)
                {
                    Point3d pt = line.getPt(k);
                    points[k].X = (int)pt.x;
                    points[k].Y = (int)pt.y;
                }

                // I_CLOSED joins the last point back to the first; I_CONTINUOUS leaves the line
                // open.
                if (info == vl_info.I_CLOSED)
                {
                    dc.DrawPolygon(pen, points);
                }
                else
                {
                    dc.DrawLines(pen, points);
                }
            }
            else
            {
                // noDots is true for I_UNKNOWN: segments shorter than pt_len are then drawn as a
                // one-pixel stub in the dominant direction of the transformed segment. I_NO_DOTS
                // draws every segment at full length.
                bool noDots = (info == vl_info.I_UNKNOWN);
                for (int k = 0; k < vl.len(); k++)
                {
                    Vertex v1 = vl.getVertex(k);
                    // The length test uses the coordinates before mtx is applied, while the stub
                    // direction uses them after.
                    if (noDots && v1.p1.distanceTo(v1.p2) < (pt_len))
                    {
                        // very short
                        if (mtx != null)
                        {
                            v1.transformBy(mtx);
                        }

                        if (Math.Abs(v1.p2.x - v1.p1.x) > 
                            (Math.Abs(v1.p2.y - v1.p1.y)))
                        {
                            // A horizontal stub runs from p1 one pixel to the right; the else
                            // branch draws one pixel down.
                            dc.DrawLine(pen, (int) v1.p1.x, (int) v1.p1.y,
                                (int) v1.p1.x + 1, (int) v1.p1.y);
                        }
                        else
                        {
                            dc.DrawLine(pen, (int) v1.p1.x, (int) v1.p1.y,
                                (int) v1.p1.x, (int) v1.p1.y + 1);
                        }
                    }
                    else
                    {
                        if (mtx != null)
                        {
                            v1.transformBy(mtx);
                        }

                        dc.DrawLine(pen, (int) v1.p1.x, (int) v1.p1.y,
                            (int) v1.p2.x, (int) v1.p2.y);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new menu on each call and assigns it to ContextMenuStrip; MouseDown calls it
        /// only while that property is null. Item texts come from Main.msgGet, with a message key
        /// and a fallback text.
        /// </summary>
        public void CreateContextMenu()
        {
            // Create ContextMenuStrip
            contextMenuStrip1 = new ContextMenuStrip();

            // Create Item for ContextMenuStrip
            ToolStripMenuItem1 = new ToolStripMenuItem();
            ToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            ToolStripMenuItem1.Text = Main.msgGet("ATH_ES_0004", "Zoom alles");
            // event handler
            ToolStripMenuItem1.Click
                += new EventHandler(ToolStripMenuItem1_ZoomExt);

            // Create Item for ContextMenuStrip
            ToolStripMenuItem2 = new ToolStripMenuItem();
            ToolStripMenuItem2.Size = new System.Drawing.Size(136, 22);
            ToolStripMenuItem2.Text = Main.msgGet("ATH_MFC_MAT_022", 
                                                 "Zwischenablage");
            // event handler
            ToolStripMenuItem2.Click += new 
                EventHandler(ToolStripMenuItem2_Clipb);

            // Set Items to ContextMenu with one string command
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.ToolStripMenuItem1,
                this.ToolStripMenuItem2});
            contextMenuStrip1.Size = new System.Drawing.Size(137, 98);

            // Set the ContextMenuStrip property to the ContextMenuStrip.
            this.ContextMenuStrip = contextMenuStrip1;
        }

        private void ToolStripMenuItem1_ZoomExt(object sender, EventArgs e)
        {
            zoomExtents();
        }

        /// <summary>
        /// Builds a GdxInterface from the view extents, zoom matrix and display list, or leaves it
        /// empty when there is nothing to show, and passes it to Main.refreshWmf with the client
        /// height and width.
        /// </summary>
        private void ToolStripMenuItem2_Clipb(object sender, EventArgs e)
        {
            // Created even without a Gdx, so refreshWmf is called in every case.
            GdxInterface gdxImg = new GdxInterface();

            if (m_gdx != null && m_gdx.lenGet() > 0)
            {
                Point3d ptMin = new Point3d();
                Point3d ptMax = new Point3d();
                m_gdx.extMaxViewGet(ref ptMin, ref ptMax);
                gdxImg.setData(ptMin, ptMax, m_gdx.zoomMtxGet());
                gdxImg.setDisplayList(m_gdx.getDisplayList());
            }

            Main.refreshWmf(gdxImg, null, this.ClientRectangle.Height,
                this.ClientRectangle.Width);
        }

        // it has to overriden, because lacking "visible" and
        // "anchor" property.
        public new Boolean Enabled
        {
            // Reading Enabled reports visibility; this property never changes the base Enabled
            // state.
            get { return Visible; }
            set
            {
                // Disabling adds to the parent an empty, untitled GroupBox with the same location,
                // size, minimum size and full anchoring, then hides this control. Every false
                // assignment adds another GroupBox, and without a parent none is added. Setting
                // true only makes this control visible and leaves the group boxes in place.
                if (!value)
                {
                    GroupBox g = new GroupBox();
                    g.Location = new System.Drawing.Point(
                        this.Location.X, this.Location.Y);
                    g.Size = new System.Drawing.Size(this.Size.Width,
                        this.Size.Height);
                    g.Text = "";
                    g.Anchor
                        = (AnchorStyles)AnchorStyles.Top
                                        | AnchorStyles.Bottom
                                        | AnchorStyles.Left
                                        | AnchorStyles.Right;
                    g.MinimumSize = new System.Drawing.Size(
                        this.MinimumSize.Width, this.MinimumSize.Height);
                    Control cl = null;
                    cl = this.Parent; 
                    if (cl != null)
                    {
                        cl.Controls.Add(g);
                    }

                    Visible = false;
                }
                else
                {
                    Visible = true;
                }
            }
        }
        
        /// <summary>
        /// components is disposed only when set; the base class releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hooks every handler to this control's own events. SizeChanged refits the drawing on each
        /// resize, and Paint draws from the Gdx.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize) (this)).BeginInit();
            this.SuspendLayout();
            // 
            // DisplayImage
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.MouseWheel
                += new MouseEventHandler(DisplayImage_MouseWheel);
            this.MouseMove += new MouseEventHandler(DisplayImage_MouseMove);
            this.GotFocus += new EventHandler(DisplayImage_GotFocus);
            this.MouseDown += new MouseEventHandler(DisplayImage_MouseDown);
            this.MouseUp += new MouseEventHandler(DisplayImage_MouseUp);
            this.Paint += new PaintEventHandler(DisplayImage_Paint);
            this.LostFocus += new EventHandler(DisplayImage_LostFocus);
            this.SizeChanged
                += new EventHandler(DisplayImage_SizeChanged);
            ((System.ComponentModel.ISupportInitialize) (this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
