/*
 * Checks the response-to-control table in CExpressionInterop, the two-way mapping between script
 * object paths and control or response IDs in CControlMapping, and EventLogger's version strings.
 * Each test builds its own mapper object, so no state is shared between them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using nsVirtualApiExpression;
using VirtualExpression.Common;
using VCommonConsoleLib.Common;
using VirtualExpression.Models;
using Xunit;

namespace VirtualExpression.Tests
{
    /// <summary>
    /// The console response table, the test-script object paths and the version reader. CValidateTHControls does
    /// not load under Mono: it reads CVirtualConsoleInterface, whose statics are WPF windows.
    /// </summary>
    public class VirtualExpressionTests
    {
        [Fact]
        public void ExpressionInterop_MapsEachResponseToItsControlAndType()
        {
            // Each test uses a new interop instance, so every lookup reads a freshly built table.
            CExpressionInterop cInterop = new CExpressionInterop();

            Assert.Equal(EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_ON_05, cInterop.GetControlId(EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_05_BUTTON_ON));
            Assert.Equal(EControlType.E_CONTROL_TYPE_BUTTON, cInterop.GetControlType(EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_CHANNEL_05_BUTTON_ON));
            Assert.Equal(EControlType.E_CONTROL_TYPE_ENCODER, cInterop.GetControlType(EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FAT_CHANNEL_PAN));
            Assert.Equal(EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_FOLLOW_FX_04, cInterop.GetControlId(EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FX_MIX_4));
            Assert.Equal(EControlType.E_CONTROL_TYPE_FADER_FOLLOW_BUTTON, cInterop.GetControlType(EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FX_MIX_4));
            Assert.Equal(EControlType.E_CONTROL_TYPE_GLOBAL_BUTTON, cInterop.GetControlType(EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_MASTER_BUTTON_PAN));
            Assert.Equal(EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_LEXICON_TAP_02, cInterop.GetControlId(EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_BUTTON_TAP2));
            Assert.Equal(EControlType.E_CONTROL_TYPE_SCREEN_BTN, cInterop.GetControlType(EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_BUTTON_TAP2));
            // The solo indicators are written twice; the last write (LED only) stands.
            Assert.Equal(EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, cInterop.GetControlId(EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_INDICATOR_SIP));
            Assert.Equal(EControlType.E_CONTROL_TYPE_LED_ONLY, cInterop.GetControlType(EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_INDICATOR_SIP));
            // Looking up the invalid response throws KeyNotFoundException instead of returning a
            // default.
            Assert.Throws<KeyNotFoundException>(() => cInterop.GetControlId(EExpressionResponseID.E_EXPRESSION_RESPONSE_INVALID));
            // The console reports every response at power-on; an unmapped one would be reported as an error.
            for (EExpressionResponseID eResponse = 0; eResponse <= EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_MONO; eResponse++)
            {
                // This runs from 0 through FADER_MONO inclusive; any response missing from the
                // table throws and fails the test.
                cInterop.GetControlType(eResponse);
            }
        }

        /// <summary>
        /// The harness moves fader n through response 247 + (control - 61), and a glow response
        /// finds its fader by its offset from the LR glow.
        /// </summary>
        [Fact]
        public void ExpressionInterop_FaderAndGlowResponsesLineUpWithTheFaderControls()
        {
            CExpressionInterop cInterop = new CExpressionInterop();

            // There are 32 fader responses, matching control IDs 61 to 92.
            for (int i = 0; i < 32; i++)
            {
                EExpressionResponseID eFader = EExpressionResponseID.E_EXPRESSION_RESPONSE_FADER_01 + i;
                int nControlID = (int)cInterop.GetControlId(eFader);
                Assert.Equal(EControlType.E_CONTROL_TYPE_FADER, cInterop.GetControlType(eFader));
                // For example, a fader response whose control is 61 must be number 247, and one
                // whose control is 92 must be 278.
                Assert.Equal((int)eFader, 247 + (nControlID - 61));

                EExpressionResponseID eGlow = EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_01 + i;
                Assert.Equal(EControlType.E_CONTROL_TYPE_FADER_GLOW, cInterop.GetControlType(eGlow));
                // The glow's distance from the master LR glow, added to FADER_LR, must give the
                // same control ID as the fader response at the same position.
                Assert.Equal(nControlID, (int)EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_LR + (eGlow - EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_FADER_GLOW_MASTER_LR));
            }
        }

        [Fact]
        public void ControlMapping_TurnsObjectPathsIntoIdsAndBack()
        {
            CControlMapping cMapping = new CControlMapping();

            // Paths use backslashes, the form the parser produces from forward slashes.
            Assert.Equal(EExpressionControlID.E_EXPRESSION_CONTROL_ID_FADER_05, cMapping.GetControlID(@"Coordinator\UI\FaderBay\Slot05\Fader"));
            Assert.Equal(@"Coordinator\UI\Master\Mono\SelSw", cMapping.GetObjectID(EExpressionControlID.E_EXPRESSION_CONTROL_ID_SWITCH_SEL_MONO));
            // Mapping a path to an ID and back gives the original path.
            Assert.Equal(@"Coordinator\UI\Lexicon\Lex3\TapSw", cMapping.GetObjectID(cMapping.GetControlID(@"Coordinator\UI\Lexicon\Lex3\TapSw")));
            Assert.Equal(EExpressionResponseID.E_EXPRESSION_RESPONSE_LED_SCREEN_INDICATOR_PFL, cMapping.GetResponseID(@"Coordinator\UI\Main\PFL"));

            // PFL has a response ID but no control ID, so only GetResponseID knows it.
            Assert.Equal(EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, cMapping.GetControlID(@"Coordinator\UI\Main\PFL"));
            // A null path gives the invalid ID rather than an exception.
            Assert.Equal(EExpressionControlID.E_EXPRESSION_CONTROL_INVALID, cMapping.GetControlID(null));
            // A path with no response comes back as 65535 cast to the enum.
            Assert.Equal(65535, (int)cMapping.GetResponseID(@"Coordinator\UI\FaderBay\Slot05\Fader"));
            // The invalid ID maps back to an empty string, not null.
            Assert.Equal(string.Empty, cMapping.GetObjectID(EExpressionControlID.E_EXPRESSION_CONTROL_INVALID));
        }

        /// <summary>
        /// The versions come from the program's folder (here the test output, which holds
        /// VirtualExpression.exe and the engine stand-in), whatever the working directory is.
        /// </summary>
        [Fact]
        public void EventLogger_ReadsTheVersionsInTheProgramFolder()
        {
            string strWorkingDirectory = Environment.CurrentDirectory;
            // The working directory is moved away from the output folder, so the versions can only
            // be found if they are read from the program's own folder.
            Environment.CurrentDirectory = Path.GetTempPath();
            try
            {
                Assert.False(string.IsNullOrEmpty(EventLogger.AssemblyVersion));
                // The DLL version string must include the " : Ver. " separator.
                Assert.Contains(" : Ver. ", EventLogger.DllVersion);
            }
            finally
            {
                // The original directory is restored even when an assertion fails, so later tests
                // are not affected.
                Environment.CurrentDirectory = strWorkingDirectory;
            }
        }
    }
}
