/*
 * Renders an animated, triangulated logo into a DevExpress PictureEdit and draws one frame per
 * DrawLogo call. The LogoRender constructor prepares a backdrop bitmap, a working bitmap with its
 * Graphics, and per-vertex animation state, then draws the first frame. Each DrawLogo call
 * repaints the backdrop, a shadowed white outline and then the triangles for the chosen render
 * mode, and finally assigns the working bitmap to the control. Flat modes colour triangles by
 * their screen height, can reveal them progressively, and may wobble inner vertices through
 * MovingPoint. 3D modes give each vertex a height from MovingPointZ and shade faces by their angle
 * to the mouse cursor. Animated points are matched to triangle corners by exact coordinate
 * equality, so all the coordinate tables must use identical literals.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Gartetix.GartetixX.Constants;
#pragma warning disable 1591

namespace Gartetix.GartetixX.StartUp
{
    /// <summary>
    ///     Launch state event arguments
    /// </summary>
    public class LaunchStateEventArgs : EventArgs
    {
        /// <summary>
        ///     The launch status
        /// </summary>
        public LaunchState Status { get; }

        /// <summary>
        ///     Launch state event arguments
        /// </summary>
        /// <param name="aStatus">A status.</param>
        public LaunchStateEventArgs(LaunchState aStatus)
        {
            Status = aStatus;
        }
    }

    /// <summary>
    /// The extra Add overload lets a collection initializer take entries written as { a, b, c };
    /// each entry becomes one Tuple appended to the list.
    /// </summary>
    internal class TriTupleList<T1, T2, T3> : List<Tuple<T1, T2, T3>>
    {
        public void Add(T1 item1, T2 item2, T3 item3)
        {
            Add(new Tuple<T1, T2, T3>(item1, item2, item3));
        }
    }

    /// <summary>
    /// Same pattern with six values; _XTriangles uses it to store each triangle as x1, y1, x2, y2,
    /// x3, y3 in logo units.
    /// </summary>
    internal class HexTupleList<T1, T2, T3, T4, T5, T6> : List<Tuple<T1, T2, T3, T4, T5, T6>>
    {
        public void Add(T1 item1, T2 item2, T3 item3, T4 item4, T5 item5, T6 item6)
        {
            Add(new Tuple<T1, T2, T3, T4, T5, T6>(item1, item2, item3, item4, item5, item6));
        }
    }

    /// <summary>
    /// Two-value variant, used for the logo outline's (x, y) vertices.
    /// </summary>
    internal class DoubleTupleList<T1, T2> : List<Tuple<T1, T2>>
    {
        public void Add(T1 item1, T2 item2)
        {
            Add(new Tuple<T1, T2>(item1, item2));
        }
    }

    /// <summary>
    /// Holds one vertex's height for the 3D modes: CurZ drifts toward a target NewZ by SpeedZ per
    /// Step, and after it arrives a new random target and speed are drawn. OrigX and OrigY never
    /// change and serve only as the key LogoRender uses to find a triangle corner's height.
    /// </summary>
    internal class MovingPointZ
    {
        public float OrigX { get; set; }
        public float OrigY { get; set; }
        public float OrigZ { get; set; }

        public float CurZ { get; set; }
        public float NewZ { get; set; }
        public float SpeedZ { get; set; }

        public MovingPointZ(float aX, float aY, float aZ = -1f)
        {
            float lMoveRange = 40.0f;
            OrigX = aX;
            OrigY = aY;
            OrigZ = aZ;
            // -1 marks a random start, with CurZ drawn from 0 to 40; any other value starts CurZ
            // exactly there, as Render3DMoving does with 0.
            if (aZ == -1)
            {
                CurZ = RandomF(0, lMoveRange);
            }
            else
            {
                CurZ = aZ;
            }
            SpeedZ = RandomF(0.01f, 0.05f);
            // NewZ is still 0 here, so this first Step either moves CurZ one step toward 0 or,
            // when CurZ is already 0, picks the first random target.
            Step();
        }

        /// <summary>
        /// Moves CurZ by at most SpeedZ and clamps at the target so it never overshoots; the else
        /// branch runs only on the call after arrival. Example: CurZ 10, NewZ 10.3, SpeedZ 0.2
        /// gives 10.2, then 10.4 clamped to 10.3, and the third call picks a target from OrigZ to
        /// OrigZ + 40 and a speed from 0.01 to 0.5.
        /// </summary>
        public void Step()
        {
            float lMoveRange = 40.0f;
            if (CurZ < NewZ)
            {
                CurZ += SpeedZ;
                if (CurZ > NewZ)
                {
                    CurZ = NewZ;
                }
            }
            else if (CurZ > NewZ)
            {
                CurZ -= SpeedZ;
                if (CurZ < NewZ)
                {
                    CurZ = NewZ;
                }
            }
            else
            {
                NewZ = OrigZ + RandomF(0, lMoveRange); //new random point
                SpeedZ = RandomF(0.01f, 0.5f);
            }
        }


        /// <summary>
        /// Maps NextDouble()'s result linearly onto minimum..maximum, so a value in [0, 1) becomes
        /// one in [minimum, maximum).
        /// </summary>
        float RandomF(float minimum, float maximum)
        {
            return ((float)Tools.RandomTools.Instance.NextDouble() * (maximum - minimum) + minimum);
        }
    }

    /// <summary>
    /// Wobbles one inner logo vertex around its original position. Each axis moves on its own
    /// toward a random target within ±10 logo units, at a fixed 0.05 per Step. OrigX and OrigY stay
    /// fixed and are the key CalculatePoint uses to match a triangle corner to this point.
    /// </summary>
    internal class MovingPoint
    {
        public float OrigX { get; set; }
        public float OrigY { get; set; }

        public float CurX { get; set; }
        public float CurY { get; set; }
        public float NewX { get; set; }
        public float NewY { get; set; }
        public float SpeedX { get; set; }
        public float SpeedY { get; set; }

        public MovingPoint(float aX1, float aY1)
        {
            OrigX = aX1;
            OrigY = aY1;
            CurX = OrigX;
            CurY = OrigY;
            SpeedX = 0.05f;
            SpeedY = 0.05f;
            // CurX and CurY equal the origin here, so this Step picks the first targets on both
            // axes and moves one step toward them.
            Step();
        }

        public void Step()
        {
            float lMoveRange = 10.0f;
            // True only while the point sits exactly on its origin, as at construction; both
            // targets are then redrawn together.
            if (CurX == OrigX && CurY == OrigY)
            {
                NewX = OrigX + RandomF(-lMoveRange, lMoveRange);
                NewY = OrigY + RandomF(-lMoveRange, lMoveRange);
            }
            // Each axis clamps at its target, and only the call after an axis arrives picks a new
            // target for that axis, so X and Y can turn at different frames. Example: CurX 100,
            // NewX 100.03, SpeedX 0.05 gives 100.05, clamped to 100.03; the next call picks a new
            // NewX within OrigX ± 10.
            if (CurX < NewX)
            {
                CurX += SpeedX;
                if (CurX > NewX)
                {
                    CurX = NewX;
                }
            }
            else if (CurX > NewX)
            {
                CurX -= SpeedX;
                if (CurX < NewX)
                {
                    CurX = NewX;
                }
            }
            else
            {
                NewX = OrigX + RandomF(-lMoveRange, lMoveRange); //new random point
            }

            if (CurY < NewY)
            {
                CurY += SpeedY;
                if (CurY > NewY)
                {
                    CurY = NewY;
                }
            }
            else if (CurY > NewY)
            {
                CurY -= SpeedY;
                if (CurY < NewY)
                {
                    CurY = NewY;
                }
            }
            else
            {
                NewY = OrigY + RandomF(-lMoveRange, lMoveRange); //new random point
            }
        }


        float RandomF(float minimum, float maximum)
        {
            return ((float)Tools.RandomTools.Instance.NextDouble() * (maximum - minimum) + minimum);
        }
    }

    /// <summary>
    /// Owns the drawing surfaces and must be disposed; each DrawLogo call advances the animation by
    /// one frame.
    /// </summary>
    public class LogoRender : IDisposable
    {
        private bool _shuffleTriangles;
        private LogoRenderMode _renderMode;

        /// <summary>
        /// Number of triangles the flat modes draw this frame when DoSequentialX is on; it only
        /// grows, so the logo builds up and stays complete once the count reaches the list length.
        /// </summary>
        private int _trianglesCount = 1;
        /// <summary>
        /// Frame counter between increments of _trianglesCount; it cycles 1, 2 and resets at 3, so
        /// a new triangle appears every second frame.
        /// </summary>
        private int _countBeforeNextTriangle = 1;
        /// <summary>
        /// Turns on the progressive reveal in both flat modes; the 3D modes ignore it and draw
        /// every triangle.
        /// </summary>
        public bool DoSequentialX { get; set; }

        /// <summary>
        /// _backgroundBitmap is the untouched backdrop, copied onto _tempBitmap at the start of
        /// every frame; _tempBitmap is the frame buffer that _renderSpace draws on and that
        /// DrawLogo hands to the control.
        /// </summary>
        Bitmap _backgroundBitmap;
        Bitmap _tempBitmap;
        Graphics _renderSpace;

        PictureEdit _pictureEdit;

        Color _backgroundColor;

        /// <summary>
        /// Left, right and top bounds of the logo coordinates. Subtracting _xMin and _yMin moves
        /// the logo to the origin, and _xMax - _xMin (152.4) is the width used for scaling; the Y
        /// values in the tables span the same 152.4, so one factor fits both axes.
        /// </summary>
        float _xMin = 76.2f;
        float _xMax = 228.6f;
        float _yMin = 25.4f;

        /// <summary>
        /// Outline polygon of the logo in logo units, drawn as the shadow and the white base under
        /// the triangles.
        /// </summary>
        DoubleTupleList<float, float> _XPoints = new DoubleTupleList<float, float>
        {
            { 76.2f, 177.8f }, { 127.0f, 177.8f }, { 158.75f, 130.18f }, { 190.5f, 177.8f }, { 215.9f, 177.8f },
            { 171.45f, 111.13f }, { 228.6f, 25.4f }, { 177.8f, 25.4f }, { 146.05f, 73.03f }, { 114.3f, 25.4f },
            { 88.9f, 25.4f }, { 133.35f, 92.08f }
        };

        /// <summary>
        /// Inner vertices that wobble in RenderFlatMoving. A triangle corner moves only if its
        /// coordinates exactly equal one of these origins, so these literals must match those in
        /// _XTriangles digit for digit.
        /// </summary>
        List<MovingPoint> _XMovingPoints = new List<MovingPoint>
        {
            new MovingPoint(113.03f, 157.33f), new MovingPoint(126.97f, 141.93f), new MovingPoint(135.48f, 114.27f),
            new MovingPoint(152.4f, 101.6f), new MovingPoint(162.74f, 115.76f), new MovingPoint(141.87f, 86.44f),
            new MovingPoint(170.36f, 88.43f), new MovingPoint(176.49f, 62.1f), new MovingPoint(192.72f, 48.66f)
        };

        /// <summary>
        /// Filled by the constructor with one entry per distinct triangle vertex; the 3D modes read
        /// each corner's height from here.
        /// </summary>
        List<MovingPointZ> _XMovingPointsZ = new List<MovingPointZ>();

        /// <summary>
        /// The triangulation, each entry x1, y1, x2, y2, x3, y3 in logo units; its order is the
        /// order in which the flat modes reveal triangles.
        /// </summary>
        HexTupleList<float, float, float, float, float, float> _XTriangles =
            new HexTupleList<float, float, float, float, float, float>
            {
                { 76.2f, 177.8f, 106.92f, 177.8f, 87.87f, 160.3f }, { 106.92f, 177.8f, 87.87f, 160.3f, 113.03f, 157.33f },
                { 113.03f, 157.33f, 106.92f, 177.8f, 127.0f, 177.8f }, { 127.0f, 177.8f, 113.03f, 157.33f, 132.83f, 169.05f },
                { 190.5f, 177.8f, 215.9f, 177.8f, 200.11f, 154.11f }, { 200.11f, 154.11f, 190.5f, 177.8f, 176.0f, 156.05f },
                { 113.03f, 157.33f, 132.83f, 169.05f, 126.97f, 141.93f }, { 87.87f, 160.3f, 113.03f, 157.33f, 113.03f, 122.56f },
                { 113.03f, 122.56f, 113.03f, 157.33f, 126.97f, 141.93f }, { 126.97f, 141.93f, 132.83f, 169.05f, 158.75f, 130.18f },
                { 176.0f, 156.05f, 200.11f, 154.11f, 183.61f, 129.37f }, { 113.03f, 122.56f, 126.97f, 141.93f, 158.75f, 130.18f },
                { 183.61f, 129.37f, 176.0f, 156.05f, 158.75f, 130.18f }, { 113.03f, 122.56f, 158.75f, 130.18f, 135.48f, 114.27f },
                { 158.75f, 130.18f, 183.61f, 129.37f, 162.74f, 115.76f }, { 113.03f, 122.56f, 135.48f, 114.27f, 133.35f, 92.08f },
                { 133.35f, 92.08f, 135.48f, 114.27f, 152.4f, 101.6f }, { 135.48f, 114.27f, 158.75f, 130.18f, 152.4f, 101.6f },
                { 152.4f, 101.6f, 158.75f, 130.18f, 162.74f, 115.76f }, { 152.4f, 101.6f, 162.74f, 115.76f, 171.45f, 111.13f },
                { 183.61f, 129.37f, 162.74f, 115.76f, 171.45f, 111.13f }, { 152.4f, 101.6f, 171.45f, 111.13f, 170.36f, 88.43f },
                { 170.36f, 88.43f, 171.45f, 111.13f, 190.74f, 82.2f }, { 133.35f, 92.08f, 152.4f, 101.6f, 141.87f, 86.44f },
                { 141.87f, 86.44f, 152.4f, 101.6f, 146.05f, 73.03f }, { 146.05f, 73.03f, 152.4f, 101.6f, 170.36f, 88.43f },
                { 133.35f, 92.08f, 141.87f, 86.44f, 120.65f, 73.03f }, { 141.87f, 86.44f, 146.05f, 73.03f, 120.65f, 73.03f }, { 146.05f, 73.03f, 170.36f, 88.43f, 190.74f, 82.2f },
                { 120.65f, 73.03f, 146.05f, 73.03f, 129.2f, 47.74f }, { 146.05f, 73.03f, 190.74f, 82.2f, 176.49f, 62.1f },
                { 129.2f, 47.74f, 120.65f, 73.03f, 105.01f, 49.57f }, { 146.05f, 73.03f, 176.49f, 62.1f, 169.54f, 38.25f },
                { 176.49f, 62.1f, 190.74f, 82.2f, 192.72f, 48.66f }, { 192.72f, 48.66f, 190.74f, 82.2f, 217.73f, 41.71f }, { 169.54f, 38.25f, 176.49f, 62.1f, 192.72f, 48.66f },
                { 105.01f, 49.57f, 129.2f, 47.74f, 114.3f, 25.4f }, { 105.01f, 49.57f, 114.3f, 25.4f, 88.9f, 25.4f }, { 169.54f, 38.25f, 192.72f, 48.66f, 177.8f, 25.4f },
                { 177.8f, 25.4f, 192.72f, 48.66f, 196.59f, 25.4f }, { 196.59f, 25.4f, 192.72f, 48.66f, 217.73f, 41.71f }, { 196.59f, 25.4f, 217.73f, 41.71f, 228.6f, 25.4f }
            };

        /// <summary>
        /// _XPoints3D only records which vertices already have a MovingPointZ, so a vertex shared
        /// between triangles gets a single height. _XTriangles3D holds the same triangles in the
        /// vertex order chosen below, for the 3D modes.
        /// </summary>
        List<Point3D> _XPoints3D = new List<Point3D>();
        List<Triangle3D> _XTriangles3D = new List<Triangle3D>();

        /// <summary>
        /// Sets up the surfaces and vertex state, then draws the first frame. When the control has
        /// no image, the backdrop is created at the control's current size and is never resized
        /// afterwards.
        /// </summary>
        public LogoRender(PictureEdit aPictureBox, LogoRenderMode aRenderMode, Color aBackgroundColor)
        {
            DoSequentialX = true;
            _pictureEdit = aPictureBox;
            _renderMode = aRenderMode;
            _backgroundColor = aBackgroundColor;
            // Without an image, the backdrop is a solid fill of aBackgroundColor; with one, new
            // bitmaps made from the current image serve as backdrop and frame buffer.
            if (aPictureBox.Image == null)
            {
                _backgroundBitmap = new Bitmap(aPictureBox.Width, aPictureBox.Height);
                using (Graphics graph = Graphics.FromImage(_backgroundBitmap))
                {
                    SolidBrush lSolidBrush = new SolidBrush(_backgroundColor);
                    graph.FillRectangle(lSolidBrush, 0, 0, _backgroundBitmap.Width, _backgroundBitmap.Height);
                    lSolidBrush.Dispose();
                }
                _tempBitmap = new Bitmap(_backgroundBitmap);
            }
            else
            {
                _backgroundBitmap = new Bitmap(aPictureBox.Image);
                _tempBitmap = new Bitmap(aPictureBox.Image);
            }
            _renderSpace = Graphics.FromImage(_tempBitmap);
            _renderSpace.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;


            // convert triangle toe 3D triangle for 3D render
            foreach (var v in _XTriangles)
            {
                Vector3D a = new Vector3D(v.Item1, v.Item2, 0);
                Vector3D b = new Vector3D(v.Item3, v.Item4, 0);
                Vector3D c = new Vector3D(v.Item5, v.Item6, 0);
                // The sign of the Z component of the product of the two edge vectors decides the
                // stored order: positive keeps a, b, c, otherwise a and c swap, and a zero result
                // also swaps. DrawTriangle3D later applies the same product to triangles ordered
                // by this rule.
                if ((((b - a) * (c - a)).Z) > 0)
                {
                    _XTriangles3D.Add(new Triangle3D(v.Item1, v.Item2, 0, v.Item3, v.Item4, 0, v.Item5, v.Item6, 0));
                }
                else
                {
                    _XTriangles3D.Add(new Triangle3D(v.Item5, v.Item6, 0, v.Item3, v.Item4, 0, v.Item1, v.Item2, 0));
                }
            }

            if (_shuffleTriangles)
            {
                Tools.RandomTools.Shuffle(_XTriangles);
            }


            // Walks the triangles and creates a MovingPointZ for each vertex the first time it is
            // seen, matched by exact X and Y; the three blocks below repeat this step for each
            // corner.
            foreach (var lTriangle in _XTriangles)
            {
                if (!_XPoints3D.Any(p => p.X == lTriangle.Item1 && p.Y == lTriangle.Item2))
                {
                    _XPoints3D.Add(new Point3D(lTriangle.Item1, lTriangle.Item2, 0));
                    // Render3DMoving starts every vertex flat at 0 and lets Step animate it. The
                    // other modes get a random height from 0 to 40, less at most one step, which
                    // stays put because only Render3DMoving calls Step later.
                    if (_renderMode == LogoRenderMode.Render3DMoving)
                    {
                        _XMovingPointsZ.Add(new MovingPointZ(lTriangle.Item1, lTriangle.Item2, 0));
                    }
                    else
                    {
                        _XMovingPointsZ.Add(new MovingPointZ(lTriangle.Item1, lTriangle.Item2, -1f));   //-1 = random zero value
                    }
                }

                if (!_XPoints3D.Any(p => p.X == lTriangle.Item3 && p.Y == lTriangle.Item4))
                {
                    _XPoints3D.Add(new Point3D(lTriangle.Item3, lTriangle.Item4, 0));
                    if (_renderMode == LogoRenderMode.Render3DMoving)
                    {
                        _XMovingPointsZ.Add(new MovingPointZ(lTriangle.Item3, lTriangle.Item4, 0));
                    }
                    else
                    {
                        _XMovingPointsZ.Add(new MovingPointZ(lTriangle.Item3, lTriangle.Item4, -1f));   //-1 = random zero value
                    }
                }

                if (!_XPoints3D.Any(p => p.X == lTriangle.Item5 && p.Y == lTriangle.Item6))
                {
                    _XPoints3D.Add(new Point3D(lTriangle.Item5, lTriangle.Item6, 0));
                    if (_renderMode == LogoRenderMode.Render3DMoving)
                    {
                        _XMovingPointsZ.Add(new MovingPointZ(lTriangle.Item5, lTriangle.Item6, 0));
                    }
                    else
                    {
                        _XMovingPointsZ.Add(new MovingPointZ(lTriangle.Item5, lTriangle.Item6, -1f));   //-1 = random zero value
                    }
                }
            }

            // Draws the first frame at once, so the control shows the logo before any caller
            // draws.
            DrawLogo();
        }

        /// <summary>
        /// Releases both bitmaps and the Graphics; DrawLogo uses all three, so it cannot run after
        /// this.
        /// </summary>
        public void Dispose()
        {
            _tempBitmap.Dispose();
            _backgroundBitmap.Dispose();
            _renderSpace.Dispose();
        }

        /// <summary>
        /// Fills and outlines one flat-mode triangle given in screen coordinates, taking both
        /// colours from the third corner's Y. Example: Y 150 gives fill (91, 114, 167) and border
        /// (107, 130, 183); the border stays 16 brighter per channel until a channel reaches the
        /// cap.
        /// </summary>
        private void DrawTriangle(PointF aP1, PointF aP2, PointF aP3)
        {
            PointF[] points = new PointF[3] { aP1, aP2, aP3 };

            //draw filled triangle
            // The colour lightens downwards, each channel up to 255.
            Brush lBrush = new SolidBrush(Color.FromArgb(91, Math.Min(255, 84 + (int)(aP3.Y / 5)), Math.Min(255, 117 + (int)(aP3.Y / 3))));
            _renderSpace.FillPolygon(lBrush, points);

            //draw border triangle
            Pen p = new Pen(Color.FromArgb(107, Math.Min(255, 100 + (int)(aP3.Y / 5)), Math.Min(255, 133 + (int)(aP3.Y / 3))), 1.0f);
            _renderSpace.DrawPolygon(p, points);
            p.Dispose();
            lBrush.Dispose();
        }

        /// <summary>
        /// Converts a logo-unit vertex to screen coordinates. If the vertex matches one of the
        /// _XMovingPoints origins, its current wobbled position is used instead, which is how the
        /// moving points reach the flat renderer. Example: at scale 1.9685 with offset 6, (228.6,
        /// 177.8) maps to about (306, 306).
        /// </summary>
        private PointF CalculatePoint(float aX, float aY, float aScaleFactor, float aOffsetX, float aOffsetY)
        {
            MovingPoint lMovingPoint = _XMovingPoints.FirstOrDefault(x => x.OrigX == aX && x.OrigY == aY);
            if (lMovingPoint != null)
            {
                aX = lMovingPoint.CurX;
                aY = lMovingPoint.CurY;
            }

            float xCalc = ((aX - _xMin) * aScaleFactor) + aOffsetX;
            float yCalc = ((aY - _yMin) * aScaleFactor) + aOffsetY;

            return new PointF(xCalc, yCalc);
        }
        
        /// <summary>
        /// Draws one frame into _tempBitmap and assigns it to the control: backdrop, shadow, white
        /// outline, triangles for the mode, then animation steps for the moving modes so the next
        /// call shows them advanced. aDayMode affects only the 3D modes, and the method always
        /// returns true.
        /// </summary>
        public bool DrawLogo(bool aDayMode = false)
        {
            _renderSpace.DrawImage(_backgroundBitmap, 0, 0);
            
            // incize space on background image for logo
            int lOffsetX = 6;
            int lOffsetY = 6;
            // Fits the logo's 152.4-unit width into the smaller bitmap side minus 20 pixels.
            // Example: a 320 x 320 bitmap gives 300 / 152.4 ≈ 1.9685, so the logo spans pixels 6
            // to 306. Math.Min yields an int, but dividing by the float range keeps the fraction.
            float lScaleFactor = Math.Min(_backgroundBitmap.Width - 20, _backgroundBitmap.Height - 20) / (_xMax - _xMin);
            
            int lNumberOfPoints = _XPoints.Count;
            PointF[] lPoints = new PointF[lNumberOfPoints];
            PointF[] lShadows = new PointF[lNumberOfPoints];
            for (int i = 0; i < lNumberOfPoints; i++)
            {
                float lXPoint = ((_XPoints[i].Item1 - _xMin) * lScaleFactor) + lOffsetX;
                float lYPoint = ((_XPoints[i].Item2 - _yMin) * lScaleFactor) + lOffsetY;
                lPoints[i] = new PointF(lXPoint, lYPoint);
                // The shadow outline is the same polygon shifted 2 px right and 3 px down.
                lShadows[i] = new PointF(lXPoint + 2, lYPoint + 3);
            }
            
            // draw shadow
            int lShadowWidth = 8;
            // Draws the shadow outline from 8 px wide down to 1 px, each pass over the previous
            // one, so narrower and lighter strokes lie on top. ControlPaint.Dark gets -0.5 at
            // width 8, rising by 0.1 per pass to 0.2 at width 1.
            for (int lWidth = lShadowWidth; lWidth > 0; lWidth--)
            {
                Pen lShadowPen = new Pen(ControlPaint.Dark(_backgroundColor, -0.5f + (((float)lShadowWidth - lWidth) / 10)), lWidth);
                _renderSpace.DrawPolygon(lShadowPen, lShadows);
                lShadowPen.Dispose();
            }

            //draw white background for Alpha blending
            Brush lWhiteBrush = new SolidBrush(Color.White);
            _renderSpace.FillPolygon(lWhiteBrush, lPoints);

            switch (_renderMode)
            {
                // draw dazzle triangle
                case LogoRenderMode.RenderFlat:
                    // Draws triangles in list order; with DoSequentialX on, only the first
                    // _trianglesCount of them.
                    int lTriangle = 0;
                    foreach (var v in _XTriangles)
                    {
                        DrawTriangle(CalculatePoint(v.Item1, v.Item2, lScaleFactor, lOffsetX, lOffsetY),
                            CalculatePoint(v.Item3, v.Item4, lScaleFactor, lOffsetX, lOffsetY),
                            CalculatePoint(v.Item5, v.Item6, lScaleFactor, lOffsetX, lOffsetY));
                        lTriangle++;
                        if (DoSequentialX && lTriangle >= _trianglesCount)
                        {
                            break;
                        }
                    }

                    // Advances the reveal once per frame. Starting from 1, calls 1 and 2 draw one
                    // triangle, calls 3 and 4 draw two, and so on.
                    if (DoSequentialX)
                    {
                        _countBeforeNextTriangle++;
                        if (_countBeforeNextTriangle > 2)
                        {
                            _trianglesCount++;
                            _countBeforeNextTriangle = 1;
                        }
                    }

                    break;
                // Same as RenderFlat, sharing its reveal counters, followed by one Step of every
                // moving point.
                case LogoRenderMode.RenderFlatMoving:
                    int lTriangleF = 0;
                    foreach (Tuple<float, float, float, float, float, float> v in _XTriangles)
                    {
                        DrawTriangle(CalculatePoint(v.Item1, v.Item2, lScaleFactor, lOffsetX, lOffsetY),
                            CalculatePoint(v.Item3, v.Item4, lScaleFactor, lOffsetX, lOffsetY),
                            CalculatePoint(v.Item5, v.Item6, lScaleFactor, lOffsetX, lOffsetY));
                        lTriangleF++;
                        if (DoSequentialX && lTriangleF >= _trianglesCount)
                        {
                            break;
                        }
                    }

                    if (DoSequentialX)
                    {
                        _countBeforeNextTriangle++;
                        if (_countBeforeNextTriangle > 2)
                        {
                            _trianglesCount++;
                            _countBeforeNextTriangle = 1;
                        }
                    }

                    // Stepping after drawing means the moved positions appear from the next frame
                    // on.
                    foreach (MovingPoint p in _XMovingPoints)
                    {
                        p.Step();
                    }

                    break;
                case LogoRenderMode.Render3D:
                case LogoRenderMode.Render3DMoving:
                    // The 3D modes draw every triangle on every frame, regardless of
                    // DoSequentialX.
                    foreach (Triangle3D lTriangle3D in _XTriangles3D)
                    {
                        // Each corner's height is looked up by exact X and Y among the
                        // MovingPointZ entries, which the constructor built from the same
                        // literals. If no entry matched, Find would return null and reading CurZ
                        // would throw.
                        float pz = _XMovingPointsZ.Find(p => p.OrigX == lTriangle3D.A.X && p.OrigY == lTriangle3D.A.Y).CurZ;
                        float qz = _XMovingPointsZ.Find(p => p.OrigX == lTriangle3D.B.X && p.OrigY == lTriangle3D.B.Y).CurZ;
                        float rz = _XMovingPointsZ.Find(p => p.OrigX == lTriangle3D.C.X && p.OrigY == lTriangle3D.C.Y).CurZ;

                        DrawTriangle3D(CalculatePoint3D(lTriangle3D.A.X, lTriangle3D.A.Y, pz, lScaleFactor, lOffsetX, lOffsetY),
                            CalculatePoint3D(lTriangle3D.B.X, lTriangle3D.B.Y, qz, lScaleFactor, lOffsetX, lOffsetY),
                            CalculatePoint3D(lTriangle3D.C.X, lTriangle3D.C.Y, rz, lScaleFactor, lOffsetX, lOffsetY), aDayMode);
                    }
                    // Only Render3DMoving advances the heights; Render3D keeps the random heights
                    // set at construction.
                    if (_renderMode == LogoRenderMode.Render3DMoving)
                    {
                        foreach (MovingPointZ p in _XMovingPointsZ)
                        {
                            p.Step();
                        }
                    }
                    break;
            }
            _pictureEdit.Image = _tempBitmap;

            lWhiteBrush.Dispose();
            return true;
        }

        /// <summary>
        /// Shades one 3D triangle by how directly it faces the mouse cursor, then outlines it with
        /// gradient edges coloured by height. Only X and Y form the drawn polygon; Z affects the
        /// normal and the edge colours.
        /// </summary>
        private void DrawTriangle3D(Point3D aP1, Point3D aP2, Point3D aP3, bool aDayMode = false)
        {
            // triangle render settings
            PointF[] lPoints = new PointF[3] { new PointF(aP1.X, aP1.Y), new PointF(aP2.X, aP2.Y), new PointF(aP3.X, aP3.Y) };
            Vector3D a = new Vector3D(aP1.X, aP1.Y, aP1.Z);
            Vector3D b = new Vector3D(aP2.X, aP2.Y, aP2.Z);
            Vector3D c = new Vector3D(aP3.X, aP3.Y, aP3.Z);
            Vector3D u = b - a;
            Vector3D v = c - a;
            // n, normalized, is what gets compared against the cursor direction below.
            Vector3D n = u * v;
            n.Normalize();
            
            // get the mouse position
            // about logo
            
            Form lForm = _pictureEdit.FindForm();
            // Centre of the picture control in screen terms, built from the form position plus the
            // control's Left and Top; Cursor.Position is also a screen position.
            Point lFormCenter = new Point(lForm.Left + _pictureEdit.Left + _pictureEdit.Width / 2, lForm.Top + _pictureEdit.Top + _pictureEdit.Height / 2);
            Point lMousePos = Cursor.Position;

            // Light direction from that centre toward the cursor, with a fixed depth of 500 so it
            // still points out of the screen when the cursor sits on the centre.
            Vector3D lFormCenterToMouse = new Vector3D(-(lFormCenter.X - lMousePos.X), -(lFormCenter.Y - lMousePos.Y), 500);
            lFormCenterToMouse.Normalize();
            float lAngle = AngleBetween(n, lFormCenterToMouse, true);
            // Turns the angle to the normal into an elevation: a face aimed straight at the light
            // gets 90, an edge-on face gets 0, and faces turned away go negative.
            lAngle = 90 - lAngle;
            int lBrightnessMin = 80; //in percent
            // 0.011111111 is 1/90, so brightness runs from 80 at elevation 0 to 100 at 90.
            // Example: a normal 30° off the light gives elevation 60 and brightness 80 + 20 ×
            // 0.667 ≈ 93.3, which becomes a 0.067 darkening below. Negative elevations fall under
            // 80.
            float lBrightness = lBrightnessMin + (100 - lBrightnessMin) * (0.011111111f * lAngle);
            
            // paint the triangle
            Color lBackColor = GartetixConstant.GartetixBlue;
            // Day mode replaces the fixed blue with a sky colour chosen by the cursor's direction
            // from the centre; taking the absolute Y treats positions above and below alike.
            if (aDayMode)
            {
                Vector2 v1 = new Vector2(-(lFormCenter.X - lMousePos.X), Math.Abs(-(lFormCenter.Y - lMousePos.Y)));
                // Measured from the left direction: 0 for mouse to the left, 90 straight above or
                // below, 180 to the right. A mouse exactly on the centre has no direction and
                // counts as straight above.
                float lSunAngle = v1 == Vector2.Zero ? 90 : AngleBetween(v1.X, v1.Y, -1, 0);
                Color lNightColor = Color.FromArgb(66, 113, 203);
                Color lDayColor = Color.FromArgb(255, 247, 226);
                Color lSunsetColor = Color.FromArgb(163, 125, 138);

                // Left of centre, night blends into day as the angle rises; from straight above
                // toward the right, day blends back into sunset. Example: at 45° a fraction of 0.5
                // turns night (66, 113, 203) and day (255, 247, 226) into (160, 180, 214); at 180°
                // the colour is pure sunset. Both branches reach day at 90°, so the colour is
                // continuous there.
                if (lSunAngle < 90) //hack: delphi version error, should be 180
                {
                    lBackColor = InterpolateColor(lNightColor, lDayColor, lSunAngle / 90f);
                }
                else
                {
                    lBackColor = InterpolateColor(lSunsetColor, lDayColor, (180f - lSunAngle) / 90f);
                }
            }
            // Brightness 100 leaves the colour unchanged; each point below darkens it by one
            // percent.
            Brush lBrush = new SolidBrush(ControlPaint.Dark(lBackColor, (100f - lBrightness) / 100f));
            _renderSpace.FillPolygon(lBrush, lPoints);
            // Draw gradient line
            DrawGradientLine(aP1, aP2);
            DrawGradientLine(aP2, aP3);
            DrawGradientLine(aP3, aP1);

            // free space
            lBrush.Dispose();
        }

        /// <summary>
        /// Draws one triangle edge as a gradient whose ends are a dark line colour lightened by
        /// that end's Z times 0.01. Z is already in pixels here, so higher corners give lighter
        /// line ends, and Z 0 gives the plain dark line colour.
        /// </summary>
        private void DrawGradientLine(Point3D aP1, Point3D aP2)
        {
            Color lDarkBlueColor = GartetixConstant.GartetixBlue;
            Color lBlueForLinesColor = ControlPaint.Dark(lDarkBlueColor, 0.5f);
            Color lStartColor = ControlPaint.Light(lBlueForLinesColor, (aP1.Z * 0.01f));
            Color lEndColor = ControlPaint.Light(lBlueForLinesColor, (aP2.Z * 0.01f));
            PointF lOrigP1 = new PointF(aP1.X, aP1.Y);
            PointF lOrigP2 = new PointF(aP2.X, aP2.Y);
            System.Drawing.Drawing2D.LinearGradientBrush lLinearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(lOrigP1, lOrigP2, lStartColor, lEndColor);
            Pen lPen = new Pen(lLinearGradientBrush);
            _renderSpace.DrawLine(lPen, lOrigP1, lOrigP2);
            lPen.Dispose();
            lLinearGradientBrush.Dispose();
        }

        /// <summary>
        /// Like CalculatePoint but without the 2D wobble. Z is multiplied by the same scale factor,
        /// so heights grow with the logo; for example, Z 20 at scale 1.9685 becomes about 39.4.
        /// </summary>
        private Point3D CalculatePoint3D(float aX, float aY, float aZ, float aScaleFactor, int aOffsetX, int aOffsetY)
        {
            float xCalc = ((aX - _xMin) * aScaleFactor) + aOffsetX;
            float yCalc = ((aY - _yMin) * aScaleFactor) + aOffsetY;

            // force emphasize Z axe coordinate for 3d models
            float zCalc = aZ * aScaleFactor;

            return new Point3D(xCalc, yCalc, zCalc);
        }

        /// <summary>
        /// Angle between two vectors from the arccosine of their dot product divided by both
        /// lengths, in radians or degrees. A zero-length vector turns the division into NaN.
        /// </summary>
        private float AngleBetween(Vector3D a, Vector3D b, bool returndegrees)
        {
            double dot = a.X * b.X + a.Y * b.Y + a.Z * b.Z;
            double amag = Math.Sqrt(a.X * a.X + a.Y * a.Y + a.Z * a.Z);
            double bmag = Math.Sqrt(b.X * b.X + b.Y * b.Y + b.Z * b.Z);
            double angle = Math.Acos(dot / (amag * bmag));
            if (returndegrees)
            {
                angle = angle * (180 / Math.PI);
            }

            return (float)angle;
        }

        /// <summary>
        /// The same angle for 2D vectors, always in degrees. The day-mode caller passes (-1, 0) as
        /// the reference and substitutes 90 itself when the cursor vector is zero, since 0/0 would
        /// give NaN here.
        /// </summary>
        public float AngleBetween(float x, float y, float lineX, float lineY)
        {
            float dot = x * lineX + y * lineY;
            float mag1 = (float)Math.Sqrt(x * x + y * y);
            float mag2 = (float)Math.Sqrt(lineX * lineX + lineY * lineY);

            return (float)Math.Acos(dot / (mag1 * mag2)) * (180 / (float)Math.PI);
        }

        /// <summary>
        /// Blends each channel linearly and truncates toward zero: fraction 0 gives color1, 1 gives
        /// color2, and alpha is always 255. Fractions outside 0 to 1 can push a channel out of 0 to
        /// 255, which Color.FromArgb rejects with an ArgumentException.
        /// </summary>
        public static Color InterpolateColor(Color color1, Color color2, float fraction)
        {
            int r = (int)(color1.R + (color2.R - color1.R) * fraction);
            int g = (int)(color1.G + (color2.G - color1.G) * fraction);
            int b = (int)(color1.B + (color2.B - color1.B) * fraction);
            return Color.FromArgb(r, g, b);
        }
    }
}
