/*
 * Turns vertical mouse drags on a knob element into single up or down steps, and passes
 * double-click, Ctrl-click and release notifications on to subscribers. Mouse-down records a start
 * point and captures the mouse. Each move takes half the vertical travel since the previous move
 * and adds it to a running total for the current direction. Once that total passes the gearing
 * threshold, the move event is raised with AdjusterKnobDelta set to -1 or 1. Mouse-up clears the
 * pressed state and releases capture. Both constructors start disabled, so no event is raised
 * until IsAdjusterEnable is set true.
 */
namespace VirtualUserControlLib.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Input;
    using VirtualUserControlLib.Common;
    using System.Windows.Media;
    using VirtualUserControlLib.Views;
    public class CRotaryAdjusterViewModel : INotifyPropertyChanged
    {
        #region Properties
       public Color Offset_1_Gradient { get; private set; }
       public Color Offset_0_Gradient { get; private set; }
       private Point m_pStartPoint;
       private Point m_pCurrentPoint;
       private int m_nTag;
       /// <summary>
       /// Step direction published through AdjusterKnobDelta: -1 after an upward drag passes the
       /// threshold, 1 after a downward one. It is not cleared afterwards, so it keeps the last
       /// step.
       /// </summary>
       private int m_nRotaryAdjusterDelta = 0;
       /// <summary>
       /// Running total of halved movement in one direction. It is zeroed when the direction flips
       /// or when a step is raised.
       /// </summary>
       private int m_nDeltaTotal = 0;
       private int m_nSendCount;
       /// <summary>
       /// Halved vertical movement from the latest mouse move. It is positive when the pointer
       /// moved up, because screen Y falls going up.
       /// </summary>
       private int m_nDelta= 0;
       private bool m_bTouchScreenAdjuster = false;
       private bool m_bMouseDown= false;
       private bool m_bAdjusterEnable = false;
       /// <summary>
       /// The total must strictly exceed this value before a step is raised. With 20, a total of 21
       /// is needed.
       /// </summary>
       private int m_nGearing = 20;
        #endregion

        #region Events 

       public event EventHandler RaiseRotaryAdjusterDoubleClickEvent;
       public event EventHandler RaiseRotaryMouseDownUPEvent;
       public event EventHandler RaiseRotaryMouseMoveEvent;
       public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Constructor

       /// <summary>
       /// Starts disabled with a black outer gradient stop and a dark grey inner one.
       /// </summary>
       public CRotaryAdjusterViewModel(int nRotaryTag, int nSendCount, int nGearing, bool bTouchScreenAdjuster)
       {
           m_nTag = nRotaryTag;
           m_nSendCount = nSendCount;
           m_nGearing = nGearing;
           m_bTouchScreenAdjuster = bTouchScreenAdjuster;
           m_bAdjusterEnable = false;

           Offset_1_Gradient = Colors.Black;
           Offset_0_Gradient = new Color();
           Offset_0_Gradient = Color.FromArgb(255, 71, 70, 70);
       }

        //Overload Constructor in case you want to customize gradient color
       public CRotaryAdjusterViewModel(int nRotaryTag, int nSendCount, int nGearing, bool bTouchScreenAdjuster, Color GradientColor1, Color GradientColor0)
       {
           m_nTag = nRotaryTag;
           m_nSendCount = nSendCount;
           m_nGearing = nGearing;
           m_bTouchScreenAdjuster = bTouchScreenAdjuster;
           m_bAdjusterEnable = false;
           Offset_1_Gradient = GradientColor1;
           Offset_0_Gradient = GradientColor0;
       }

        #endregion


        #region OutSide Methods
       /// <summary>
       /// Set Rotary Adjuster gradient color
       /// </summary>
       /// <param name="Gradient0"></param>
       /// <param name="Gradient1"></param>
        public void vSetEncoderGradient(Color Gradient0, Color Gradient1)
        {
            // Both setters are private, so this is the only way to change the colours after
            // construction. Raising both notifications makes the bindings redraw.
            Offset_0_Gradient = Gradient0;
            Offset_1_Gradient = Gradient1;
            OnPropertyChanged("Offset_0_Gradient");
            OnPropertyChanged("Offset_1_Gradient");
        }
        
        #endregion

        #region Event Handler Methods
       /// <summary>
       /// Assigned event handler for rotary adjuster double-click event
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
       public void vOnEncoderMouseDoubleClick(Object sender, MouseButtonEventArgs e)
       {
           //The double-click reset function should only works for touch panel version
           if (m_bTouchScreenAdjuster == true && m_bAdjusterEnable == true)
           {
               // Raised only for the touch-screen variant while enabled.
               RaiseRotaryAdjusterDoubleClickEvent(this, e);
           }
       }

       /// <summary>
       /// Assigned event handler for rotary adjuster mouse-down event
       /// </summary>
       /// <param name="elem"></param>
       /// <param name="e"></param>
       public void vOnEncoderMouseDown(IInputElement elem, MouseButtonEventArgs e)
       {
           if (m_bAdjusterEnable == true)
           {
               // Only the drag path sets the pressed state, captures the mouse and records a start
               // point, so moves after a Ctrl-click send no steps.
               //Mouse control for inc/dec
               if (Keyboard.IsKeyDown(Key.LeftCtrl))
               {
                   //Only send reset to TPanel Device
                   if (m_bTouchScreenAdjuster == true)
                   {
                       // Only the left Ctrl key is checked, not which mouse button was pressed.
                       // The event carries the mouse-down arguments.
                       RaiseRotaryMouseDownUPEvent(this, e);
                   }
               }
               else if (e.LeftButton == MouseButtonState.Pressed)
               {
                   m_bMouseDown = true;
                   // Capture keeps move and up events coming to elem even after the pointer leaves
                   // it.
                   elem.CaptureMouse();
                   m_pStartPoint = e.GetPosition(elem);
               }
           }
       }

       /// <summary>
       /// Assigned event handler for rotary adjuster mouse-move event 
       /// </summary>
       /// <param name="elem"></param>
       /// <param name="e"></param>
       public void vOnEncoderMouseMove(IInputElement elem, MouseEventArgs e)
       {
           if (m_bMouseDown == true && m_bAdjusterEnable == true)
           {
               m_pCurrentPoint = e.GetPosition(elem);
               // The cast applies to the difference before dividing. For start 100 and current
               // 95.6, (int)4.4 = 4, and 4/2 = 2. A one-pixel move gives 0, and -3 gives -1.
               m_nDelta = (int)(m_pStartPoint.Y - m_pCurrentPoint.Y) / 2 ;
               if (m_nDelta != 0)
               {
                   if (0 < m_nDelta)
                   {
                       // A change of direction throws away any total built up in the opposite
                       // direction.
                       if (0 > m_nDeltaTotal)
                           m_nDeltaTotal = 0;
                       m_nDeltaTotal = m_nDeltaTotal + m_nDelta;
                       // With gearing 20 and moves of 2 each, the eleventh move brings the total
                       // to 22. That raises a -1 step and the total restarts at 0.
                       if (m_nDeltaTotal > m_nGearing)
                       {
                           m_nRotaryAdjusterDelta = -1;
                           RaiseRotaryMouseMoveEvent(this, e);
                           m_nDeltaTotal = 0;
                       }
                   }
                   else
                   {
                       if (0 < m_nDeltaTotal)
                           m_nDeltaTotal = 0;
                       m_nDeltaTotal = m_nDeltaTotal + m_nDelta;
                       if (m_nDeltaTotal < -(m_nGearing))
                       {
                           m_nRotaryAdjusterDelta = 1;
                           RaiseRotaryMouseMoveEvent(this, e);
                           m_nDeltaTotal = 0;
                       }
                   }
               }
               // The start point follows the pointer even when the delta was 0. Each delta
               // measures only travel since the last move, so movement under two pixels per event
               // is not carried over.
               m_pStartPoint.Y = m_pCurrentPoint.Y;

               // The grip is rotated only when elem is the adjuster view; for any other element,
               // only the events are raised.
               CRotaryAdjusterView RotaryAdjuster = elem as CRotaryAdjusterView;

               if (RotaryAdjuster != null)
               {
                   #region Rotate Local Grip Object

                   // The grip has just two poses, not an accumulated angle. Downward movement
                   // shows angle 0; upward or zero movement shows the constant angle. Both rotate
                   // about the grip's centre.
                   if (0 > m_nDelta)
                   {
                       RotaryAdjuster.rotary_knob_grip.RenderTransform = new RotateTransform()
                       {
                           Angle = 0,
                           CenterX = RotaryAdjuster.rotary_knob_grip.Width / 2,
                           CenterY = RotaryAdjuster.rotary_knob_grip.Height / 2
                       };
                   }
                   else
                   {

                       RotaryAdjuster.rotary_knob_grip.RenderTransform = new RotateTransform()
                       {
                           Angle = CVirtualConstData.nROTARY_ADJUSTER_ANGLE,
                           CenterX = RotaryAdjuster.rotary_knob_grip.Width / 2,
                           CenterY = RotaryAdjuster.rotary_knob_grip.Height / 2
                       };
                   }

                   #endregion
               }


           }
       }

       /// <summary>
       /// Assigned event handler for rotary adjuster mouse-up event
       /// </summary>
       /// <param name="elem"></param>
       /// <param name="e"></param>
       public void vOnEncoderMouseUp(IInputElement elem, MouseButtonEventArgs e)
       {
           // The pressed state is cleared and capture released whether or not the adjuster is
           // enabled.
           m_bMouseDown = false;
           // Send reset to TPanel device only
           if (m_bTouchScreenAdjuster == true && m_bAdjusterEnable == true)
           {
               // Raised on every release for the enabled touch-screen variant, even when no drag
               // happened.
               RaiseRotaryMouseDownUPEvent(this, e);
           }
           elem.ReleaseMouseCapture();
       }
        #endregion

        #region private Method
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
        #region Properties

       /// <summary>
       /// Gates every handler that raises events. The setter notifies even when the value is
       /// unchanged.
       /// </summary>
       public bool IsAdjusterEnable
       {
           get
           {
               return m_bAdjusterEnable;
           }
           set
           {
               m_bAdjusterEnable = value;
               OnPropertyChanged("IsAdjusterEnable");
           }
       }


       public int RotaryAdjusterTag
       {
           get
           {
               return m_nTag;
           }
       }

       public int AdjusterKnobDelta
       {
           get
           {
               return m_nRotaryAdjusterDelta;
           }
       }

       public bool IsTouchScreenAdjuster
       {
           get
           {
               return m_bTouchScreenAdjuster;
           }
       }


       public bool IsMousedown
       {
           get
           {
               return m_bMouseDown;
           }
       }

       /// <summary>
       /// The move event is raised before the total is reset. A handler reading this sees the total
       /// that crossed the threshold, for example 22.
       /// </summary>
       public int TotalDeltaValue
       {
           get
           {
               return m_nDeltaTotal;
           }
       }

       /// <summary>
       /// Stored by the constructor and exposed unchanged; nothing here uses it.
       /// </summary>
       public int SendCount
       {
           get
           {
               return m_nSendCount;
           }
       }

       public int Delta
       {
           get
           {
               return m_nDelta;
           }
       }

        #endregion
    }
}
