/*
 * A content control that zooms and pans its first visual child through a render transform: a scale
 * followed by a translation. Wheel input zooms around the cursor, and dragging with left Ctrl held
 * pans. The handlers are public methods rather than overrides, so they act only where they are
 * attached to events. The transforms are created in OnApplyTemplate, and every handler except
 * vZoomTo expects them to exist.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace VCommonConsoleLib.Views
{
    public class CPanAndZoomViewer : ContentControl
    {

        /// <summary>
        /// 1.25 and 0.8 are reciprocals, so one notch in followed by one notch out returns to the
        /// same scale.
        /// </summary>
        private const double m_nZOOM_IN_FACTOR    = 1.25;
        private const double m_nZOOM_OUT_FACTOR   = .8;
        /// <summary>
        /// Bounds on the absolute scale, not on a single step.
        /// </summary>
        private const double m_nZOOM_IN_MAXFACTOR = 6.0;
        private const double m_nZOOM_OUT_MINFACTOR = .3;


        FrameworkElement m_fwSource;
        /// <summary>
        /// Cursor saved when a pan starts and restored when it ends.
        /// </summary>
        Cursor  m_cursorPrev = Cursors.Arrow;

        /// <summary>
        /// Translation at the start of a drag; each move adds its distance from
        /// m_ptScreenStatrPoint to this offset.
        /// </summary>
        Point m_ptStartOffset;
        Point m_ptScreenStatrPoint = new Point(0,0);

        TransformGroup m_transformGroup;
        TranslateTransform m_translateTransform;
        ScaleTransform m_scaleZoomTransform;

        double m_nDefaultZoomFactor;

        public CPanAndZoomViewer()
        {
            m_nDefaultZoomFactor = 1.0;
        }


        /// <summary>
        /// Scale is added before translate, so the translation is in unscaled screen pixels and is
        /// applied after zooming. The transformed element is the visual child at index 0. Setting
        /// Focusable lets the control take keyboard focus.
        /// </summary>
        void vSetup(FrameworkElement control)
        {
            m_fwSource          = VisualTreeHelper.GetChild(this, 0) as FrameworkElement;
            m_translateTransform = new TranslateTransform();
            m_scaleZoomTransform  = new ScaleTransform();
            m_transformGroup = new TransformGroup();
            m_transformGroup.Children.Add(m_scaleZoomTransform);
            m_transformGroup.Children.Add(m_translateTransform);
            m_fwSource.RenderTransform = m_transformGroup;
            Focusable = true;
        }

        /// <summary>
        /// Any key release while captured ends the pan, just like a mouse release. A saved cursor
        /// of ScrollAll is replaced by Arrow, so the pan cursor never lingers after the drag.
        /// </summary>
        public void vOnContentKeyUp()
        {
            if (IsMouseCaptured)
            {
                if (m_cursorPrev == Cursors.ScrollAll)
                {
                    m_cursorPrev = Cursors.Arrow;
                }
                Cursor = m_cursorPrev;
                ReleaseMouseCapture();
            }
        }

        /// <summary>
        /// A zero or negative delta zooms out by 0.8, and a positive delta zooms in by 1.25. The
        /// inverse transform turns the cursor position into the content point under the cursor.
        /// </summary>
        public void vOnContentMouseWheel(object sender, MouseWheelEventArgs e)
        {
            double nDeltaZoomValue = m_nDefaultZoomFactor;

            if (0 >= e.Delta)
                nDeltaZoomValue = m_nZOOM_OUT_FACTOR;
            else
                nDeltaZoomValue = m_nZOOM_IN_FACTOR;

            Point mousePosition = e.GetPosition(this);
            vDoZoom(nDeltaZoomValue, m_transformGroup.Inverse.Transform(mousePosition), mousePosition);
        }

        /// <summary>
        /// Panning starts only while left Ctrl is held. Capturing the mouse keeps move and up
        /// events arriving even when the pointer leaves the control.
        /// </summary>
        public void vOnPanAndZoomMouseDown(object sender, MouseButtonEventArgs e)
        {

            // Require using inside this control LeftCtrl
            if (Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                this.m_ptScreenStatrPoint = e.GetPosition(this);
                this.m_ptStartOffset      = new Point(this.m_translateTransform.X, this.m_translateTransform.Y);
                CaptureMouse();
                m_cursorPrev = Cursor;
                Cursor = Cursors.ScrollAll;
            }
        }

        public void vOnPanAndZoomMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (IsMouseCaptured)
            {
                if (m_cursorPrev == Cursors.ScrollAll)
                {
                    m_cursorPrev = Cursors.Arrow;
                }
                Cursor = m_cursorPrev;
                ReleaseMouseCapture();
            }
        }

        /// <summary>
        /// Example: start (100,50), offset (-20,0), current (130,40). This gives X = 30 - 20 = 10
        /// and Y = -10 + 0 = -10. Releasing Ctrl stops the movement, but the capture stays until a
        /// mouse-up or key-up.
        /// </summary>
        public void vOnPanAndZoomMouseMove(object sender, MouseEventArgs e)
        {
            if (IsMouseCaptured && Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                Point mousePosCurrent = e.GetPosition(this);
                m_translateTransform.X = (mousePosCurrent.X - m_ptScreenStatrPoint.X) + m_ptStartOffset.X;
                m_translateTransform.Y = (mousePosCurrent.Y - m_ptScreenStatrPoint.Y) + m_ptStartOffset.Y;
            }
        }

        /// <summary>
        /// The new scale is the current scale times nDeltaZoom. A result outside 0.3 to 6.0 is
        /// rejected entirely rather than clamped: at scale 5.0, zooming in would give 6.25, so
        /// nothing changes. The translation is chosen so that the content point mousePosition lands
        /// on physicalPosition. For example, content 100 at scale 2 with physical 150 gives X =
        /// -(200 - 150) = -50, and 100 × 2 - 50 = 150.
        /// </summary>
        public void vDoZoom(double nDeltaZoom, Point mousePosition, Point physicalPosition)
        {
            double nScale = m_scaleZoomTransform.ScaleX;
            nScale *= nDeltaZoom;

            // Limits of zooming
            if (nScale >= m_nZOOM_OUT_MINFACTOR && nScale <= m_nZOOM_IN_MAXFACTOR)
            {
                m_translateTransform.X = -1.0 * ((mousePosition.X * nScale) - physicalPosition.X);
                m_translateTransform.Y = -1.0 * ((mousePosition.Y * nScale) - physicalPosition.Y);

                // Apply scaling
                m_scaleZoomTransform.ScaleX = nScale;
                m_scaleZoomTransform.ScaleY = nScale;
            }
        }
        /// <summary>
        /// Maps the screen point to content coordinates with the current transform, before the
        /// scale changes.
        /// </summary>
        public void vDoZoom(double nDeltaZoom, Point physicalPoint)
        {
            this.vDoZoom(nDeltaZoom, m_transformGroup.Inverse.Transform(physicalPoint), physicalPoint);
        }


        /// <summary>
        /// The zoom will be done by the mouse position into the control where we call this method
        /// </summary>
        public void vDoZoom(double nDeltaZoom, MouseEventArgs e)
        {
            Point mousePosition = e.GetPosition(this);
            this.vDoZoom(nDeltaZoom, mousePosition);
        }
        /// <summary>
        /// The visual child exists only after the template is applied, so setup runs here. Applying
        /// the template again builds fresh identity transforms, which resets the zoom and pan.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            vSetup(this);
        }
        /// <summary>
        /// Sets the scale to nDeltaZoom outright rather than multiplying it, with no range check.
        /// The translation is -x and -y times the scale in effect before the change: at scale 2
        /// with x = 50, X becomes -100.
        /// </summary>
        public void vZoomTo(double nDeltaZoom, double x, double y)
        {
            // Does nothing until the template has been applied.
            if (m_scaleZoomTransform == null)
                return;

            m_translateTransform.X = -x * (m_scaleZoomTransform.ScaleX);
            m_translateTransform.Y = -y * (m_scaleZoomTransform.ScaleY);
            m_scaleZoomTransform.ScaleX = nDeltaZoom;
            m_scaleZoomTransform.ScaleY = nDeltaZoom;
        }
        #region Properties
        /// <summary>
        /// Starts at 1.0. The wheel handler seeds its factor from this value before choosing the in
        /// or out factor.
        /// </summary>
        public double DefaultZoomFactor
        {
            get { return m_nDefaultZoomFactor; }
            set { m_nDefaultZoomFactor = value; }
        }

        #endregion
    }
}
