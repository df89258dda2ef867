using VirtualExpression.Models;
using VirtualExpression.Common;
using nsVirtualApiExpression;

namespace VirtualExpression.TestHarness
{
     /// <summary>
     /// Range checks are per console model. The type is read on every call, so a change of console
     /// takes effect at once. Other types get the full ranges.
     /// </summary>
     public class CValidateTHControls
    {
        private static readonly CValidateTHControls m_cValidateObject = new CValidateTHControls();

        public bool SwitchInBounds(int nControlID)
        {
            bool bInBounds = false;
            // Model 1 removes three blocks of 16, leaving 105 of the 153 IDs. Model 2 removes
            // three blocks of 8, leaving 129.
            if( (93 <= nControlID) && (245 >= nControlID))
            {
                bInBounds = true;
                if (EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_1 == CVirtualConsoleInterface.eConsoleType)
                {
                    if (((107 <= nControlID) && (122 >= nControlID)) ||
                        ((139 <= nControlID) && (154 >= nControlID)) ||
                        ((171 <= nControlID) && (186 >= nControlID)))
                    {
                        bInBounds = false;
                    }
                }
                else if (EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_2 == CVirtualConsoleInterface.eConsoleType)
                {
                    if (((115 <= nControlID) && (122 >= nControlID)) ||
                        ((147 <= nControlID) && (154 >= nControlID)) ||
                        ((179 <= nControlID) && (186 >= nControlID)))
                    {
                        bInBounds = false;
                    }
                }
            }
            return bInBounds;
        }

        public bool FaderInBounds(int nControlID)
        {
            bool bInBounds = false;
            // Out of 61 to 92, model 1 keeps 16 faders and model 2 keeps 24. IDs 91 and 92 stay
            // valid on both.
            if ((61 <= nControlID) && (92 >= nControlID))
            {
                bInBounds = true;

                if (EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_1 == CVirtualConsoleInterface.eConsoleType)
                {
                    if ((75 <= nControlID) && (90 >= nControlID))
                    {
                        bInBounds = false;
                    }
                }
                else if (EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_2 == CVirtualConsoleInterface.eConsoleType)
                {
                    if ((83 <= nControlID) && (90 >= nControlID))
                    {
                        bInBounds = false;
                    }
                }
            }
            return bInBounds;
        }

        public bool EncoderInBounds(int nControlID)
        {
            bool bInBounds = false;
            // Out of 0 to 60, model 1 keeps 45 encoders and model 2 keeps 53.
            if ((0 <= nControlID) && (60 >= nControlID))
            {
                bInBounds = true;
                if (EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_1 == CVirtualConsoleInterface.eConsoleType)
                {
                    if ((14 <= nControlID) && (29 >= nControlID))
                    {
                        bInBounds = false;
                    }
                }
                else if (EConsoleType.E_CONSOLE_TYPE_SI_EXPRESSION_2 == CVirtualConsoleInterface.eConsoleType)
                {
                    if ((22 <= nControlID) && (29 >= nControlID))
                    {
                        bInBounds = false;
                    }
                }
            }
            return bInBounds;
        }


        public static CValidateTHControls Instance
        {
            get { return m_cValidateObject; }
        }
    }
}
