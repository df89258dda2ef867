/*
 * Test harness singleton that records control states into dictionaries supplied by the caller,
 * keyed by control ID. One overload stores a colour string, one an integer value, and one an
 * on/off array for a rotary LED ring. Writing uses the indexer, so capturing the same ID again
 * replaces the earlier entry.
 */
using System.Collections.Generic;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;
using System.Windows;
using System.Windows.Media;
using VirtualExpression.Common;

namespace VirtualExpression.TestHarness
{
    public class CCaptureState
    {
        // Singleton instance
        public static CCaptureState CaptureStateInstance
        {
            get { return m_cCaptureState; }    
        }
        private static readonly CCaptureState m_cCaptureState = new CCaptureState();
        private CCaptureState()
        { }

        public void vCaptureState(Dictionary<int, string> dictCapture, int nControlID, string strColorData)
        {
            dictCapture[nControlID] = strColorData;
        }

        public void  vCaptureState(Dictionary<int, int> dictCapture, int nControlID,  int nValueData)
        {
            dictCapture[nControlID] = nValueData;
        }

        /// <summary>
        /// RotaryLED must have at least shROTARY_LED_COUNT elements. SolidColorBrush comparison
        /// with == is by reference, so an LED is 0 only when it holds the exact default brush
        /// object, and 1 otherwise.
        /// </summary>
        public void vCaptureState(Dictionary<int, int[]> dictCapture, int nControlID, SolidColorBrush scbDefaultFill, CRotaryLEDViewModel[] RotaryLED)
        {  
            int[] nLEDStatus = new int[CVirtualConstData.shROTARY_LED_COUNT] ;
            for (int j = 0; j < CVirtualConstData.shROTARY_LED_COUNT; j++)
            {
                nLEDStatus[j] = (scbDefaultFill == RotaryLED[j].LEDFillColor) ? 0 : 1;                
            }
            dictCapture[nControlID] = nLEDStatus;
        }

    }
}
