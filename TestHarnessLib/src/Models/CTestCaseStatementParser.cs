using System;
using System.Collections.Generic;
using System.Linq;

using TestHarnessLib.Common;

namespace TestHarnessLib.Models
{
    /// <summary>
    /// This class defines the test case statement parser
    /// </summary>
    public class CTestCaseStatementParser
    {
        #region Structure Definition/Member Variables
        public struct SOLedSubObjNames
        {
            public string Raw { get; set; }
        }

        public struct SVerbs
        {
            public string Raw { get; set; }
            public ETestCaseVerb Verb { get; set; }
        }

        // All lines in a test case definition file can have only ONE verb and in some cases
        // some corresponding data. Each line has a maximum of 4 substrings.

        // COMMAND OBJECT DATA // COMMENT +
        // IF OBJECT DATA//COMMENT
        // ELSE // COMMENT
        // ENDIF // COMMENT
        //
        private const string ConsoleString = @"E_CONSOLE_TYPE_SI_";
        #endregion
        #region Static Variables
        /// <summary>
        /// Matching is case-insensitive on prefixes and must be unique, so list order does not
        /// matter. Adding a verb that shares a prefix can make a short form that worked before
        /// ambiguous: adding "Rename" would make "Re" Invalid.
        /// </summary>
        private static List<SVerbs> verbArray = new List<SVerbs>
        {
            new SVerbs{ Verb = ETestCaseVerb.Click, Raw = "Click"},
            new SVerbs{Verb = ETestCaseVerb.Comment, Raw = "//"},
            new SVerbs{ Verb = ETestCaseVerb.Else, Raw = "Else"},
            new SVerbs{ Verb = ETestCaseVerb.End, Raw = "EndIf"},
            new SVerbs{ Verb = ETestCaseVerb.If, Raw = "If"},
            new SVerbs{ Verb = ETestCaseVerb.IsBrightEncoderSegment, Raw = "IsBrightEncoderSegment"},
            new SVerbs{ Verb = ETestCaseVerb.IsDarkEncoderSegment, Raw = "IsDarkEncoderSegment"},
            new SVerbs{ Verb = ETestCaseVerb.IsFader, Raw = "IsFader"},
            new SVerbs{ Verb = ETestCaseVerb.IsGlow, Raw = "IsGlow"},
            new SVerbs{ Verb = ETestCaseVerb.IsLed, Raw = "IsLed"},
            new SVerbs{ Verb = ETestCaseVerb.PressAndHold, Raw = "PressAndHold"},
            new SVerbs{ Verb = ETestCaseVerb.Release, Raw = "Release"},
            new SVerbs{ Verb = ETestCaseVerb.Rotate, Raw = "Rotate"},
            new SVerbs{ Verb = ETestCaseVerb.Slide, Raw = "Slide"},
            new SVerbs{ Verb = ETestCaseVerb.Wait, Raw = "Wait"}
        };

        #endregion
        #region Public Methods

        /// <summary>
        /// This function parses an incoming string[] for a verb
        /// This verb is the first item in the array.
        /// </summary>
        /// <param name="testCaseLineArray"></param>
        /// <returns></returns>
        /// 
        public static CTestCaseStatement Parse(List<string> testCaseLineArray)
        {
            // Get the verb and translate it into an enum.
            CTestCaseStatement parsedStatement = new CTestCaseStatement();
            // Stays null unless an If line carries a fourth field.
            parsedStatement.ConditionalResult = null;

            // The first field must exist; an empty list throws ArgumentOutOfRangeException.
            parsedStatement.Action = ParseVerb(testCaseLineArray[0]);

            // If the verb is illegal, return the object with that information.
            if (parsedStatement.Action == ETestCaseVerb.Invalid)
            {
                return parsedStatement;
            }

            if (testCaseLineArray.Count > 1)
            {
                #region Read Object Name

                parsedStatement.ObjectName = testCaseLineArray[1];

                // Handle instance where Tabs may be allowed in the test cases
                // separating test case elements
                char[] charSet = { ' ', '\t', '"' };
                // Trims spaces, tabs and double quotes from both ends only; inner ones stay.
                parsedStatement.ObjectName = parsedStatement.ObjectName.Trim(charSet);

                // Normalise path separators to single backslashes.
                parsedStatement.ObjectName = parsedStatement.ObjectName.Replace(@"/", @"\");
                // A single pass, so "a//b" becomes "a\b", but a run of four backslashes becomes
                // two, not one.
                parsedStatement.ObjectName = parsedStatement.ObjectName.Replace(@"\\", @"\");

                string strIncomingString;

                switch (parsedStatement.Action)
                {
                    case ETestCaseVerb.Wait:
                        {
                            // Read from the untrimmed field. Surrounding whitespace is accepted,
                            // but a quoted value throws FormatException.
                            parsedStatement.Value = Convert.ToInt32(testCaseLineArray[1]);
                            break;
                        }

                    case ETestCaseVerb.Comment:
                        // Returns before any later field is read, so the rest of a comment line is
                        // ignored.
                        return parsedStatement;

                }

                #endregion

                if (testCaseLineArray.Count > 2)
                {
                    #region Read Object Value

                    switch (parsedStatement.Action)
                    {
                        case ETestCaseVerb.IsGlow:
                        case ETestCaseVerb.IsLed:
                            {
                                parsedStatement.Value = CommonData.NOT_ASSIGNED;
                                parsedStatement.RawData = testCaseLineArray[2];
                                break;
                            }
                        case ETestCaseVerb.Slide:
                        case ETestCaseVerb.Rotate:
                        case ETestCaseVerb.IsFader:
                        case ETestCaseVerb.IsBrightEncoderSegment:
                        case ETestCaseVerb.IsDarkEncoderSegment:
                            {
                                // Non-numeric text throws FormatException. Verbs not listed here
                                // leave Value at its default.
                                parsedStatement.Value = Convert.ToInt32(testCaseLineArray[2]);
                                break;
                            }
                    } // End of Switch


                    #endregion
                }
                if ((testCaseLineArray.Count > 3) && (ETestCaseVerb.If == parsedStatement.Action))
                {
                    parsedStatement.ConditionalResultString = testCaseLineArray[3];
                    // The fourth field is prefixed before comparing: "A" becomes
                    // "E_CONSOLE_TYPE_SI_A". It is not trimmed, so trailing spaces prevent a
                    // match.
                    strIncomingString = ConsoleString + testCaseLineArray[3];
                    // Culture-sensitive but case-sensitive comparison; only an equal console type
                    // gives true.
                    parsedStatement.ConditionalResult = (strIncomingString.CompareTo
                        (TestHarnessLib.ViewModels.CTestCaseViewerViewModel.ConsoleType) == 0) ? true : false;
                }

            }
            return parsedStatement;
        }

        /// <summary>
        /// Accepts a case-insensitive prefix of exactly one verb. "IsG" gives IsGlow, "Is" and "E"
        /// are ambiguous and give Invalid, and "Clicks" is longer than "Click" and gives Invalid.
        /// </summary>
        private static ETestCaseVerb ParseVerb(string verbString)
        {
            ETestCaseVerb foundVerb = ETestCaseVerb.Invalid;
            bool bVerbFound = false;
            for (int ndex = 0; ndex < verbString.Length; ndex++)
            {
                string CurrentString = verbString.Substring(0, ndex+1).ToUpper();
                bVerbFound = false;

                // Verbs shorter than the input are skipped, which also keeps Substring within each
                // Raw string.
                foreach (var verb in verbArray.Where(vs => (vs.Raw.Length >= verbString.Length)))
                {
                    // Take a prefix of the verb as long as the current
                    // prefix of the input.
                    string ComparisonString = verb.Raw.Substring(0, ndex+1).ToUpper();

                    // Check for equality.
                    if (CurrentString == ComparisonString)
                    {
                        // A second verb matching the same prefix makes it ambiguous.
                        if (bVerbFound)
                        {
                            bVerbFound = false;
                            break;
                        }
                        bVerbFound = true;
                        foundVerb = verb.Verb;
                    }
                }

            }
            // Only the last pass, over the whole input, decides. An empty string skips the loop
            // and gives Invalid.
            if (!bVerbFound)
            {
                foundVerb = ETestCaseVerb.Invalid;
            }
            return foundVerb;
        }
        #endregion
    }
}
