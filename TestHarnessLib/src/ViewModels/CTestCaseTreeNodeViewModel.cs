/*
 * Each instance is one node of a WPF-bound test case tree. It wraps a CTestNodeData, keeps its
 * children in TestBranch and a back-link in Parent that AddChild sets, and raises PropertyChanged
 * for bound values. Checking a node pushes the state down to every descendant and then recomputes
 * each ancestor from its children. A leaf whose file is missing under
 * CommonData.TEST_NODE_FILE_PATH gets a message box and is unchecked. The static
 * BuildTestCaseStatement reads a test file line by line, splits and parses each line into
 * statements, and applies If/Else/End blocks before queuing them.
 */
using System;
using System.IO ;
using System.Diagnostics ;
using System.Collections.Generic ;
using System.Collections.ObjectModel ;
using System.ComponentModel ;
using System.Windows ;
using System.Windows.Media ;
using System.Windows.Controls ;
using System.Linq ;

using TestHarnessLib.Models ;
using TestHarnessLib.Common ;
using TestHarnessLib.Events;

namespace TestHarnessLib.ViewModels
{
	public class CTestCaseTreeNodeViewModel : INotifyPropertyChanged
	{
		// Properties
		public ETestCaseStatus NodeTestStatus
		{
			// Stored in the wrapped data; setting it raises no change notification.
			get { return m_cTestNodeData.NodeTestStatus ; }
			set { m_cTestNodeData.NodeTestStatus = value; }
		}

		public SolidColorBrush TextBackColor
		{
			get { return m_scbTestTextBackColor ; }
			set
			{
				m_scbTestTextBackColor = value ;
				OnPropertyChanged ( "TextBackColor" ) ;
			}
		}

		public SolidColorBrush TestBtnBackColor
		{
			get { return m_scbTestBtnBackColor ; }
			set
			{
				m_scbTestBtnBackColor = value ;
				OnPropertyChanged ( "TestBtnBackColor" ) ;
			}
		}

		public bool IsNodeChecked
		{
			get { return m_cTestNodeData.ToTest ; }
			set
			{
				m_cTestNodeData.ToTest = value ;
				// Checking or unchecking also overwrites the status with to-test or not-to-test,
				// replacing any result left by a previous run.
				NodeTestStatus = ( m_cTestNodeData.ToTest == true ? ETestCaseStatus.E_TEST_CASE_TO_TEST : ETestCaseStatus.E_TEST_CASE_NOT_TO_TEST ) ;
				OnPropertyChanged ( "IsNodeChecked" ) ;
			}
		}

		public ObservableCollection<CTestCaseTreeNodeViewModel> TestBranch
		{
			get { return m_TestBranch; }
			set
			{
				m_TestBranch = value;
				OnPropertyChanged ( "TestBranch" );
			}
		}

		public CTestCaseTreeNodeViewModel Parent
		{
			get { return m_cParentNode; }
			private set { m_cParentNode = value ; }
		}

		public string NodeTitle
		{
			get { return m_cTestNodeData.Title; }
			set { m_cTestNodeData.Title = value; OnPropertyChanged ( "NodeTitle" ) ; }
		}

		public string TestFileName
		{
			get { return m_cTestNodeData.TestCaseFileName; }
			set { m_cTestNodeData.TestCaseFileName = value; }
		}
		public List<MenuItem> TestNodeMenu
		{
			get { return m_miTestNodeMenu ; }
			set
			{
				m_miTestNodeMenu = value;
				OnPropertyChanged ( "TestNodeMenu" );
			}
		}

		public Nullable<bool> TestCasePassed
		{
			get { return m_btestCasePassed; }
			private set { m_btestCasePassed = value; }
		}

		public bool IsCheckboxEnabled
		{
			get { return m_bCheckboxEnabled ; }
			set
			{
				m_bCheckboxEnabled = value;
				OnPropertyChanged ( "IsCheckboxEnabled" );
			}
		}

		// Functions
		public CTestCaseTreeNodeViewModel()
		{
			// Parent stays null here and is only set by AddChild, so a node built directly is a
			// root. The menu list stays null until the first context menu opens.
			m_TestBranch = new ObservableCollection<CTestCaseTreeNodeViewModel>();
			m_bCheckboxEnabled = true;
			m_cTestNodeData = new CTestNodeData () ;
			m_scbTestTextBackColor = new SolidColorBrush ( Colors.White ) ;
			TestBtnBackColor = CommonData.GetStatusColor ( ETestCaseStatus.E_TEST_CASE_TO_TEST ) ;
		}

		// Update Node's Status to ToTest
		private void vUpdateNodeToTest ( CTestCaseTreeNodeViewModel testNode, bool bNodeChecked )
		{
			// Sets bNodeChecked on testNode and then, depth first, on every descendant. Inner
			// nodes take the value as given. A leaf stays checked only when its test file exists,
			// otherwise a message box names the file and the leaf is unchecked. Unchecking does no
			// file check.
			if ( null != testNode )
			{
				testNode.IsNodeChecked = bNodeChecked ;
				if ( 0 < testNode.TestBranch.Count () )
				{
					foreach ( CTestCaseTreeNodeViewModel node in testNode.TestBranch )
					{
						vUpdateNodeToTest ( node, bNodeChecked ) ;
					}
				}
				// If no child node
				else
				{
					if ( true == bNodeChecked )
					{
						if ( true == System.IO.File.Exists ( CommonData.TEST_NODE_FILE_PATH + @"\" + testNode.TestFileName ) )
						{
							testNode.IsNodeChecked = true ;
						}
						else
						{
							MessageBox.Show ( "File Not Found : " + testNode.TestFileName, "Error" ) ;
							testNode.IsNodeChecked = false ;
						}
					}
					else
					{
						testNode.IsNodeChecked = bNodeChecked ;
					}
				}
			}
		}

		// Update Parent's Status to Tobe Execlude from Execution
		private void vUpdateParentToTest ( CTestCaseTreeNodeViewModel cParentNode )
		{
			// A parent stays checked only while at least one direct child is checked, and the walk
			// repeats up to the root, whose Parent is null. Example: unchecking the last checked
			// leaf of a branch unchecks the branch, and its parent too if no sibling branch is
			// checked.
			bool bUpdate = false ;
			if ( null != cParentNode )
			{
				foreach ( CTestCaseTreeNodeViewModel node in cParentNode.TestBranch )
				{
					if ( true == node.IsNodeChecked )
					{
						bUpdate = true ;
						break ;
					}
				}
				cParentNode.IsNodeChecked = bUpdate ;
				vUpdateParentToTest ( cParentNode.Parent ) ;
			}
		}

		private void vConstructMenuItem ()
		{
			// Both items share vOnMenuItemClicked, which tells them apart by header text, so these
			// headers must match the strings compared there.
			MenuItem miEdit = new MenuItem ();
			TestNodeMenu.Add ( miEdit );
			miEdit.Header = "Edit";
			miEdit.IsEnabled = true;
			miEdit.Click -= vOnMenuItemClicked;
			miEdit.Click += vOnMenuItemClicked;
	
			MenuItem miDelete = new MenuItem();
			TestNodeMenu.Add ( miDelete );
			miDelete.Header = "Delete";
			miDelete.IsEnabled = true;
			miDelete.Click -= vOnMenuItemClicked;
			miDelete.Click += vOnMenuItemClicked;
		}

		// For Line Splitting
		static IEnumerable<string> TextFileReader ( Func<TextReader> provider )
		{
			// The body runs lazily: the reader is opened on the first MoveNext and disposed when
			// enumeration ends or the foreach is left. Trimming turns whitespace-only lines into
			// empty strings.
			using ( TextReader reader = provider () )
				for ( string line ; ( line = reader.ReadLine () ) != null ; )
				{
					line = line.Trim () ;
					yield return line ;
				}
		}

		static IEnumerable<string> TextFileReader ( string filename )
		{
			// The StreamReader is only created once iteration starts, so a missing file throws
			// inside the caller's foreach, not at this call.
			return TextFileReader ( () => new StreamReader ( filename ) ) ;
		}

		/// <summary>
		/// Splits on spaces and tabs and keeps quoted text whole: Send "hello world" now gives Send,
		/// hello world, now. A line with no space or tab gives one word, and null or empty gives an
		/// empty list.
		/// </summary>
		private static List<string> Split ( string str )
		{
			List<string> outList = new List<string> () ;
			if ( null != str && 0 < str.Length )
			{
				string strLeft = str ;
				// The index is taken on the trimmed text but applied to strLeft. Lines from
				// TextFileReader are already trimmed, so the two agree.
				int nIndex = strLeft.Trim ().IndexOfAny ( new Char [] { ' ', '\t' } ) ;
				if ( -1 == nIndex )
				{
					outList.Add ( str ) ;
				}
				else
				{
					int nLen = strLeft.Length ;
					while ( 0 < nLen )
					{
						if ( '"' == strLeft [0] )
						{
							// Searching from index 1 skips the opening quote. A lone quote gives a
							// count of 0 and a result of -1.
							int qouteIdx = strLeft.IndexOf ( "\"", 1, strLeft.Length - 1 ) ;
							// A quote preceded by a backslash does not end the word, and the
							// backslash stays in it. A quote that is never closed takes the rest
							// of the line.
							while ( -1 != qouteIdx && '\\' == strLeft [qouteIdx - 1] )
							{
								qouteIdx = strLeft.IndexOf ( "\"", qouteIdx + 1, strLeft.Length - qouteIdx - 1 ) ;
							}
							// The word runs one past the closing quote, so it includes both
							// quotes. For "a b" c the closing quote is at 4 and the word is the
							// first 5 characters.
							nIndex = ( -1 == qouteIdx ) ? strLeft.Length : qouteIdx + 1 ;
						}
						// Single-quoted words keep their quotes here, because only double quotes
						// are trimmed below; Parse strips them afterwards.
						if ( '\'' == strLeft [0] )
						{
							int qouteIdx = strLeft.IndexOf ( "'", 1, strLeft.Length - 1 ) ;
							while ( -1 != qouteIdx && '\\' == strLeft [qouteIdx - 1] )
							{
								qouteIdx = strLeft.IndexOf ( "'", qouteIdx + 1, strLeft.Length - qouteIdx - 1 ) ;
							}
							nIndex = ( -1 == qouteIdx ) ? strLeft.Length : qouteIdx + 1 ;
						}
						string strWord = strLeft.Substring ( 0, nIndex ) ;
						int nRightLen = nLen - nIndex ;
						// Trimming the remainder means runs of spaces or tabs between words
						// produce no empty words.
						strLeft = strLeft.Substring ( nIndex, nRightLen ).Trim () ;
						outList.Add ( strWord.Trim ( new Char [] { '"' } ) ) ;

						nLen = strLeft.Length ;
						// Once the remainder has no space or tab it is the final word and is added
						// whole, minus double quotes and spaces. An empty remainder, as after a
						// closing quoted word, adds nothing.
						nIndex = strLeft.IndexOfAny ( new Char [] { ' ', '\t' } ) ;
						if ( -1 == nIndex )
						{
							string strBlank = strLeft.Trim ( new Char [] { '"', ' ' } ) ;
							if ( 0 >= strBlank.Length )
							{
								break ;
							}
							outList.Add ( strBlank ) ;
							break ;
						}
					}
				}
			}
			return outList ;
		}
		private static CTestCaseStatement Parse ( int line, string testCaseLine )
		{
			List<String> words = Split ( testCaseLine ) ;
			
			Char [] charToTrim = { '\'', '"' } ;
			for ( int i = 0 ; i < words.Count ; i++ )
			{
				// This removes the single quotes that Split leaves on words, plus any remaining
				// double quotes.
				words [i] = words [i].Trim ( charToTrim ) ;
			}

			CTestCaseStatement statement = CTestCaseStatementParser.Parse ( words ) ;

			// With exactly three words, RawData becomes the third word, so Send "hello world" now
			// gives now. With other word counts, RawData keeps what the parser returned.
			if ( 3 == words.Count )
			{
				statement.RawData = words [2];
			}

			// Line is the file line number passed in by BuildTestCaseStatement, which counts blank
			// and comment lines too.
			statement.Line = line;
			return statement;
		}
		public void vOnMenuItemClicked (object sender, RoutedEventArgs e)
		{
			MenuItem mi = ( MenuItem ) sender ;
			if ( 0 == mi.Header.ToString ().CompareTo ( "Edit" ) )
			{
				string strMenuFilePath = CommonData.TEST_NODE_FILE_PATH + @"\" + this.TestFileName ;
				// Process.Start with a file path opens the test file in the program associated
				// with its type.
				Process.Start ( strMenuFilePath ) ;
			}
			else if ( 0 == mi.Header.ToString().CompareTo( "Delete" ) )
			{
				// The parent's ObservableCollection raises its own collection change when the item
				// is removed.
				Parent.TestBranch.Remove ( this ) ;
				OnPropertyChanged ( "TestBranch" ) ;
			}
		}

		/// <summary>
		/// Works from the node's current IsNodeChecked. A branch pushes that value to all
		/// descendants. A leaf has its file checked whether it was just checked or unchecked, so a
		/// missing file shows the message either way. Ancestors are recomputed in both cases.
		/// </summary>
		public void vOnNodeToTest ( object sender )
		{
			// If has child, update all the child status
			if ( 0 < TestBranch.Count () )
			{
				foreach ( CTestCaseTreeNodeViewModel testNode in TestBranch )
				{
					vUpdateNodeToTest ( testNode, IsNodeChecked ) ;
				}
			}
			// If no child, update parent
			else
			{
				if ( false == File.Exists ( CommonData.TEST_NODE_FILE_PATH + @"\" + TestFileName ) )
				{
					MessageBox.Show ( "File Not Found : " + TestFileName, "Error" ) ;
					IsNodeChecked = false ;
				}
			}
			vUpdateParentToTest ( Parent ) ;
		}

		public void vOnContextMenuOpening ( object sender, ContextMenuEventArgs e )
		{
			bool bCancelEvent = true ;
			// The menu is allowed only while no test runs, on a leaf, and on a checked node. In
			// every other case, Handled set to true suppresses it.
			if ( false == CTestCaseViewerViewModel.IsTestRunning && 0 == TestBranch.Count () && true == IsNodeChecked )
			{
				bCancelEvent = false ;
				// Construct menu item
				if ( null == TestNodeMenu )
				{
					// The menu is built once, on first opening, and reused afterwards.
					TestNodeMenu = new List<MenuItem> () ;
					vConstructMenuItem () ;
				}
			}

			// To cancel testing while running
			e.Handled = bCancelEvent ;
		}

		public CTestCaseTreeNodeViewModel AddChild ()
		{
			CTestCaseTreeNodeViewModel childNode = new CTestCaseTreeNodeViewModel ();
			// Setting Parent is what lets vUpdateParentToTest and Delete reach upward. The new
			// child starts checked with the to-test status.
			childNode.Parent = this;
			TestBranch.Add ( childNode );
			OnPropertyChanged ( "TestBtnBackColor" ) ;
			return childNode;
		}

		public int nToTestCount ()
		{
			// Counts every checked node in this subtree, inner nodes and this node included. A
			// checked branch with two checked leaves gives 3.
			int nCount = ( IsNodeChecked == true ? 1 : 0 ) ;

			foreach ( CTestCaseTreeNodeViewModel testCase in TestBranch )
			{
				nCount += testCase.nToTestCount () ;
			}
			return nCount ;
		}

		public void vClearTestedFlags ()
		{
			// Resets this node and every descendant for a new run: the result becomes null, the
			// status follows the checked flag, and the button colour follows the status.
			TestCasePassed = null ;

			NodeTestStatus = ( true == IsNodeChecked ) ? ETestCaseStatus.E_TEST_CASE_TO_TEST : ETestCaseStatus.E_TEST_CASE_NOT_TO_TEST ;
			TestBtnBackColor = CommonData.GetStatusColor ( NodeTestStatus ) ;

			foreach ( CTestCaseTreeNodeViewModel testCaseNode in TestBranch )
			{
				testCaseNode.vClearTestedFlags () ;
			}
		}

		public static Queue<CTestCaseStatement> BuildTestCaseStatement ( string strTestCaseFileName )
		{
			Queue<CTestCaseStatement> statementQueue = new Queue<CTestCaseStatement> ();

			// Blocks do not nest: a second If replaces the state, and End returns to unconditional
			// execution. With If true, A, Else, B, End, the statement A is queued, B is dropped,
			// and the If, Else and End lines are never queued.
			bool execute = true;
			IfState ifState = IfState.None;

			int lineNo = 1;
			foreach ( string line in TextFileReader ( CommonData.TEST_NODE_FILE_PATH + @"\" + strTestCaseFileName ) )
			{
				if ( false == string.IsNullOrEmpty ( line ) )
				{
					CTestCaseStatement statement = null ;
					// Lines starting with // become Comment statements holding the whole line and
					// are not parsed.
					if ( line.StartsWith ( "//" ) )
					{
						statement = new CTestCaseStatement () ;
						statement.Action = ETestCaseVerb.Comment ;
						statement.RawData = line ;
						statement.Line = lineNo ;
					}
					else
					{
						statement = Parse ( lineNo, line );
						switch (statement.Action)
						{
							case ETestCaseVerb.If:
								ifState = IfState.If;
								// If, Else and End are marked Invalid, so none of them is queued,
								// and each writes the invalid-verb log line below.
								statement.Action = ETestCaseVerb.Invalid;
								execute = statement.ConditionalResult.Value;
								break;
							case ETestCaseVerb.Else:
								// An Else with no open If keeps its parsed action and passes
								// through unchanged.
								if (ifState == IfState.If)
								{
									ifState = IfState.Else;
									statement.Action = ETestCaseVerb.Invalid;
									execute = !execute;
								}
								break;
							case ETestCaseVerb.End:
								ifState = IfState.None;
								statement.Action = ETestCaseVerb.Invalid;
								execute = true;
								break;
							default:
								if (ifState == IfState.If || ifState == IfState.Else)
								{
									if (!execute)
									{
										// In a branch not taken, execute is false, so the check
										// below drops this statement and its log line shows ... in
										// place of its text.
										statement.Action = ETestCaseVerb.Comment;
										statement.RawData = "...";
									}
								}
								break;
						}
					}

					// Only valid statements met while execute is true are queued; anything else,
					// including comments inside a skipped branch, is only logged.
					if (statement.Action != ETestCaseVerb.Invalid &&
								  execute != false)
					{
						statementQueue.Enqueue(statement);
					}
					else
					{
						CTestCaseLogViewer.LogInstance.vPerformLogging ( "Invalid action verb in statement: '" + statement.RawData + "'" ) ;
					}
				}
				else
				{
					// Empty lines are queued as Blank without checking execute, even inside a
					// skipped branch.
					CTestCaseStatement statement = new CTestCaseStatement () ;
					statement.Action = ETestCaseVerb.Blank ;
					statement.RawData = line ;
					statement.Line = lineNo ;
					statementQueue.Enqueue ( statement ) ;
				}

				lineNo++;
			}

			return statementQueue;
		}

		public event PropertyChangedEventHandler PropertyChanged ;
		protected void OnPropertyChanged( string name )
		{
			// The event is null while no handler is attached.
			if ( null != PropertyChanged )
			{
				PropertyChanged ( this, new PropertyChangedEventArgs ( name) );
			}
		}

		// Data Members
		private ObservableCollection<CTestCaseTreeNodeViewModel>	m_TestBranch ;
		private CTestCaseTreeNodeViewModel							m_cParentNode ;
		private CTestNodeData										m_cTestNodeData ;
		private List<MenuItem>										m_miTestNodeMenu ;
		private Nullable<bool>										m_btestCasePassed = null ;
		private bool												m_bCheckboxEnabled ;
		private SolidColorBrush										m_scbTestBtnBackColor ;
		private SolidColorBrush										m_scbTestTextBackColor ;
	}
}
