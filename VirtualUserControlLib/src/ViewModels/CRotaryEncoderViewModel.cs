/*
 * Drives a ring of LED view models from a bitmask and turns vertical mouse drags into encoder
 * events. vSetEncoderData lights the LED at index i when bit i is set, and enables the encoder on
 * its first call. The drag handlers do nothing until then, so the control ignores the mouse before
 * any data arrives. Mouse-down records a start point and captures the mouse. Each move whose
 * halved vertical difference is non-zero raises RaiseRotaryEncoderEvent, with that difference
 * readable as RotaryDelta. Fifteen named properties expose single LEDs for binding, and RotaryLED
 * exposes the whole array.
 */
namespace VirtualUserControlLib.ViewModels
{
    using System;
    using System.Linq;
    using System.Text;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Input;
    using VirtualUserControlLib.Common;
    using System.Windows.Media;

    public class CRotaryEncoderViewModel : INotifyPropertyChanged
    {
        #region Properties
    
        public Color Offset_1_Gradient { get; private set; }
        public Color Offset_0_Gradient { get; private set; }
        /// <summary>
        /// Sized by the LED count constant and filled in the constructor. The named LED properties
        /// index into it through eLEDIndex.
        /// </summary>
        private CRotaryLEDViewModel[] m_arrCRotaryLED = null;
        private Point m_pStartPoint;
        private Point m_pCurrentPoint; 
        private int m_nPointDiff = 0;
        private int m_nEncoderTag = -1;
        private bool m_bEncoderEnabled = false;
        /// <summary>
        /// Set by a drag-starting mouse-down and cleared by mouse-up; move events are ignored while
        /// it is false.
        /// </summary>
        public bool m_bMouseDown = false;
        /// <summary>
        /// Off and lit brushes. vFillLEDLight compares them with each LED's current brush before
        /// assigning.
        /// </summary>
        private SolidColorBrush m_SCBDefaultLEDFill = null;
        private SolidColorBrush m_SCBLEDFillColor = null;
        #region LED properties
        public CRotaryLEDViewModel L1_RotaryLED
        {
            get
            {
                return m_arrCRotaryLED[(int)eLEDIndex.E_L1];
            }
        }
        public CRotaryLEDViewModel L2_RotaryLED
        {
            get
            {
                return m_arrCRotaryLED[(int)eLEDIndex.E_L2];
            }
        }
        public CRotaryLEDViewModel L3_RotaryLED
        {
            get
            {
                return m_arrCRotaryLED[(int)eLEDIndex.E_L3];
            }
        }
        public CRotaryLEDViewModel L4_RotaryLED
        {
            get
            {
                return m_arrCRotaryLED[(int)eLEDIndex.E_L4];
            }
        }
        public CRotaryLEDViewModel L5_RotaryLED
        {
            get
            {
                return m_arrCRotaryLED[(int)eLEDIndex.E_L5];
            }
        }
        public CRotaryLEDViewModel L6_RotaryLED
        {
            get
            {
                return m_arrCRotaryLED[(int)eLEDIndex.E_L6];
            }
        }
        public CRotaryLEDViewModel L7_RotaryLED
        {
            get
            {
                return m_arrCRotaryLED[(int)eLEDIndex.E_L7];
            }
        }
        public CRotaryLEDViewModel L8_RotaryLED
        {
            get
            {
                return m_arrCRotaryLED[(int)eLEDIndex.E_L8];
            }
        }
        public CRotaryLEDViewModel L9_RotaryLED
        {
            get
            {
                return m_arrCRotaryLED[(int)eLEDIndex.E_L9];
            }
        }
        public CRotaryLEDViewModel L10_RotaryLED
        {
            get
            {
                return m_arrCRotaryLED[(int)eLEDIndex.E_L10];
            }
        }
        public CRotaryLEDViewModel L11_RotaryLED
        {
            get
            {
                return m_arrCRotaryLED[(int)eLEDIndex.E_L11];
            }
        }
        public CRotaryLEDViewModel L12_RotaryLED
        {
            get
            {
                return m_arrCRotaryLED[(int)eLEDIndex.E_L12];
            }
        }
        public CRotaryLEDViewModel L13_RotaryLED
        {
            get
            {
                return m_arrCRotaryLED[(int)eLEDIndex.E_L13];
            }
        }
        public CRotaryLEDViewModel L14_RotaryLED
        {
            get
            {
                return m_arrCRotaryLED[(int)eLEDIndex.E_L14];
            }
        }
        public CRotaryLEDViewModel L15_RotaryLED
        {
            get
            {
                return m_arrCRotaryLED[(int)eLEDIndex.E_L15];
            }
        }
        #endregion
        #endregion

        #region Events

        public event EventHandler RaiseRotaryEncoderEvent;
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Constructor


        /// <summary>
        /// Creates every LED with the off brush and starts disabled with a black and dark grey
        /// gradient.
        /// </summary>
        public CRotaryEncoderViewModel(int nControlTag)
        {
            m_nEncoderTag = nControlTag;
            m_SCBDefaultLEDFill = ControlColorProperty.m_scColor_litOFF;
            m_SCBLEDFillColor = ControlColorProperty.m_scColor_litORANGE;
            m_arrCRotaryLED = new CRotaryLEDViewModel[CVirtualConstData.shROTARY_LED_COUNT];
            m_bEncoderEnabled = false;
            //Initialize ==> LED Off
            for (int i = 0; i < CVirtualConstData.shROTARY_LED_COUNT; i++)
            {
                m_arrCRotaryLED[i] = new CRotaryLEDViewModel();
                vFillLEDLight(i, false);
            }
            Offset_1_Gradient = Colors.Black;
            Offset_0_Gradient = new Color();
            Offset_0_Gradient = Color.FromArgb(255, 71, 70 ,70);
     
        }

        public CRotaryEncoderViewModel(int nControlTag, Color GradientColor1, Color GradientColor0)
        {
            m_nEncoderTag = nControlTag;
            m_SCBDefaultLEDFill = ControlColorProperty.m_scColor_litOFF;
            m_SCBLEDFillColor = ControlColorProperty.m_scColor_litORANGE;
            m_arrCRotaryLED = new CRotaryLEDViewModel[CVirtualConstData.shROTARY_LED_COUNT];
            m_bEncoderEnabled = false;
            //Initialize ==> LED Off
            for (int i = 0; i < CVirtualConstData.shROTARY_LED_COUNT; i++)
            {
                m_arrCRotaryLED[i] = new CRotaryLEDViewModel();
                vFillLEDLight(i, false);
            }
            Offset_1_Gradient = GradientColor1;
            Offset_0_Gradient = GradientColor0;
        }

        #endregion


        #region Private Method
        /// <summary>
        /// Call ProertyChanged event, then here binding will update
        /// </summary>
        /// <param name="nLEDIndex"></param>
        /// <param name="bState"></param>
        private void vFillLEDLight(int nLEDIndex, bool bState)
        {
            // Indexes outside the LED range are ignored without error.
            if (nLEDIndex >= 0 && nLEDIndex < CVirtualConstData.shROTARY_LED_COUNT)
            {
                if (bState == false)
                {
                    // The LED's setter runs only when its brush would actually change, so repeated
                    // data with the same bits leaves it untouched.
                    if (m_SCBDefaultLEDFill != m_arrCRotaryLED[nLEDIndex].LEDFillColor)
                    {
                        m_arrCRotaryLED[nLEDIndex].LEDFillColor = m_SCBDefaultLEDFill;
                    }
                }
                else
                {
                    if (m_SCBLEDFillColor != m_arrCRotaryLED[nLEDIndex].LEDFillColor)
                    {
                        m_arrCRotaryLED[nLEDIndex].LEDFillColor = m_SCBLEDFillColor;
                    }
                }
            }
        }


        /// <summary>
        /// Notify changed
        /// </summary>
        /// <param name="name"></param>
        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
        #region Outside Methods

        /// <summary>
        /// Call this function to set data from "OutSide"
        /// </summary>
        /// <param name="nData"></param>
        public void vSetEncoderData(int nData)
        {
            // The mask starts at bit 0 and shifts left once per LED. For nData 5 (binary 101),
            // LEDs 0 and 2 light and the rest go off. Bits at or above the LED count are ignored.
            int nValue = 1;
            short sCount;
            for (sCount = 0; sCount < CVirtualConstData.shROTARY_LED_COUNT; sCount++)
            {
                vFillLEDLight(sCount, !((nData & nValue) == 0));
                nValue = nValue << 1;
            }
            // The private setter makes this the only place that enables the encoder. Nothing in
            // this class disables it again.
            if (m_bEncoderEnabled == false)
                IsEncoderEnabled = true;
        }

        /// <summary>
        /// Set Encoder gradient color
        /// </summary>
        /// <param name="Gradient0"></param>
        /// <param name="Gradient1"></param>
        public void vSetEncoderGradient(Color Gradient0, Color Gradient1)
        {
            // The setters are private, so this is the only way to change the colours after
            // construction. Both notifications are raised so the bindings redraw.
            Offset_0_Gradient = Gradient0;
            Offset_1_Gradient = Gradient1;
            OnPropertyChanged("Offset_0_Gradient");
            OnPropertyChanged("Offset_1_Gradient");
        }

        #endregion
        #region Event Handler Methods
        /// <summary>
        /// Mouse down, then save cordinate
        /// </summary>
        /// <param name="elem"></param>
        /// <param name="args"></param>
        public void vOnEncoderMouseDown(IInputElement elem, MouseButtonEventArgs args)
        {
            if (m_bEncoderEnabled == true)
            {
                if (MouseButtonState.Pressed == args.LeftButton)
                {
                    // A click with left Ctrl held does not start a drag.
                    if (false == Keyboard.IsKeyDown(Key.LeftCtrl))
                    {
                        elem.CaptureMouse();
                        m_bMouseDown = true;
                        m_pStartPoint = args.GetPosition(elem);
                    }
                }
            }
        }

        /// <summary>
        /// Mouse move
        /// </summary>
        /// <param name="elem"></param>
        /// <param name="args"></param>
        public void vOnEncoderMouseMove(IInputElement elem, MouseEventArgs args)
        {
            if (m_bMouseDown == true && m_bEncoderEnabled == true)
            {
                // While Ctrl is held, moves are skipped and the start point stays put. The first
                // move after Ctrl is released therefore includes the travel made while it was
                // held.
                if (false == Keyboard.IsKeyDown(Key.LeftCtrl))
                {
                    m_pCurrentPoint = args.GetPosition(elem);

                    // Moving from 100 to 93 gives (int)7/2 = 3, so RotaryDelta is 3. It is
                    // positive for upward movement, and it carries the size of the move, not just
                    // a unit step.
                    m_nPointDiff = (int)(m_pStartPoint.Y - m_pCurrentPoint.Y) / 2;

                    if (m_nPointDiff != 0)
                    {
                        RaiseRotaryEncoderEvent(this, args);
                        // The start point moves only when an event is raised, so small moves add
                        // up. Three one-pixel moves give 0, then 1 on the second move, when two
                        // pixels have built up.
                        m_pStartPoint = m_pCurrentPoint;
                    }
                }
            }
        }

        /// <summary>
        /// Mouse up, then clean cordinate
        /// </summary>
        /// <param name="elem"></param>
        /// <param name="args"></param>
        public void vOnEncoderMouseUp(IInputElement elem, MouseButtonEventArgs args)
        {
            if (m_bEncoderEnabled == true)
            {
                // A release with Ctrl held keeps the capture and pressed state, so the drag
                // continues.
                if (false == Keyboard.IsKeyDown(Key.LeftCtrl))
                {
                    elem.ReleaseMouseCapture();
                    m_bMouseDown = false;
                }
            }
        }

        /// <summary>
        /// Encoder keyboard event handling, currently not used
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void vEncoderKeyDown(Object sender, KeyEventArgs e)
        {
        }
        #endregion
        #region Properties
        /// <summary>
        /// Publicly read-only; only vSetEncoderData turns it on.
        /// </summary>
        public bool IsEncoderEnabled
        {
            get
            {
                return m_bEncoderEnabled;
            }
            private set
            {
                m_bEncoderEnabled = value;
                OnPropertyChanged("IsEncoderEnabled");
            }
        }

        /// <summary>
        /// Holds the difference from the last raised event; read it inside a
        /// RaiseRotaryEncoderEvent handler.
        /// </summary>
        public int RotaryDelta
        {
            get
            {
                return m_nPointDiff;
            }
        }

        public int EncoderTag
        {
            get
            {
                return m_nEncoderTag;
            }

        }

        public SolidColorBrush DefaultLEDFill
        {
            get
            {
                return m_SCBDefaultLEDFill;
            }
        }

        /// <summary>
        /// Returns the internal array itself. Replacing an element here changes what the named LED
        /// properties return.
        /// </summary>
        public CRotaryLEDViewModel[] RotaryLED
        {
            get
            {
                return m_arrCRotaryLED;
            }
        }
        #endregion

    }
}
