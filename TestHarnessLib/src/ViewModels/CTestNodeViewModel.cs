/*
 * Builds and holds the test tree loaded from XML. An unseen root node's TestBranch is exposed as
 * TestTreeNode for binding. vConvertXmlToTestTreeNode clears the tree, turns each XML element into
 * a node, reading its Title and File attributes, and clears the tree again if loading was stopped.
 * It also reselects failed cases and counts checked ones.
 */
using System ;
using System.Xml ;
using System.Windows ;
using System.Collections.ObjectModel ;
using Caliburn.Micro ;
using TestHarnessLib.Common ;

namespace TestHarnessLib.ViewModels
{
	public class CTestNodeViewModel : PropertyChangedBase
	{
		public CTestNodeViewModel ()
		{
			m_TestTreeView = new CTestCaseTreeNodeViewModel () ;
		}

		// Populate Tree View by Xml
		private void vPopulateTreeView ( XmlNode xmlNode, ref CTestCaseTreeNodeViewModel TestNode )
		{
			// Elements read their attributes, then recurse into child elements. Other node types,
			// such as the document itself, only descend.
			if ( xmlNode.NodeType == XmlNodeType.Element )
			{
				if ( null != xmlNode.Attributes )
				{
					foreach ( XmlAttribute attribute in xmlNode.Attributes )
					{
						if ( "Title" == attribute.Name )
						{
							TestNode.NodeTitle = attribute.Value ;
						}
						else if ( "File" == attribute.Name )
						{
							TestNode.TestFileName = attribute.Value ;
							if ( false == System.IO.File.Exists ( CommonData.TEST_NODE_FILE_PATH + @"\" + attribute.Value ) )
							{
								// The message uses NodeTitle as read so far, so a Title attribute
								// listed after File is not in it yet. Answering Yes keeps loading
								// with this node unchecked.
								MessageBoxResult messageBoxResult =
									MessageBox.Show ( TestNode.NodeTitle + " : " + attribute.Value + " Not Found.\nDo you want to continue loading?", "Warning : File Not Found!",
										MessageBoxButton.YesNo, MessageBoxImage.Exclamation ) ;
								if ( MessageBoxResult.Yes == messageBoxResult )
								{
									TestNode.IsNodeChecked = false ;
								}
								else
								{
									// Answering No still keeps this node, but it stops every later
									// child at all levels from being added. The caller then clears
									// the tree.
									StopLoadingTree = true ;
								}
							}
						}
					}

					foreach ( XmlNode childNode in xmlNode.ChildNodes )
					{
						if ( false == StopLoadingTree && XmlNodeType.Element == childNode.NodeType )
						{
							CTestCaseTreeNodeViewModel childTestNode = TestNode.AddChild () ;
							vPopulateTreeView ( childNode, ref childTestNode ) ;
						}
					}
				}
			}
			else
			{
				// Only elements become nodes, so a declaration or comment before the root element
				// leaves the root at TestTreeNode [0].
				foreach ( XmlNode childNode in xmlNode.ChildNodes )
				{
					if ( false == StopLoadingTree && XmlNodeType.Element == childNode.NodeType )
					{
						CTestCaseTreeNodeViewModel childTestNode = TestNode.AddChild () ;
						vPopulateTreeView ( childNode, ref childTestNode ) ;
					}
				}
			}
		}

		// Clear Test Branches
		private void vClearTestBranch ()
		{
			m_TestTreeView.TestBranch.Clear () ;
		}

		// Check Fail
		public void vCheckFailed ( CTestCaseTreeNodeViewModel node )
		{
			// Every node, inner ones included, is checked only if its own status is failed.
			// Because setting IsNodeChecked resets the status, failed nodes come out checked and
			// to-test, and the rest unchecked and not-to-test.
			node.IsNodeChecked = ETestCaseStatus.E_TEST_CASE_FAILED == node.NodeTestStatus ? true : false ;
			foreach ( CTestCaseTreeNodeViewModel child in node.TestBranch )
			{
				vCheckFailed ( child ) ;
			}
		}

		// Convert Xml Node to Test Case Tree
		public void vConvertXmlToTestTreeNode ( XmlNode xmlNode )
		{
			if ( null != xmlNode )
			{
				vClearTestBranch () ;

				vPopulateTreeView ( xmlNode, ref m_TestTreeView ) ;
				// Update UI
				NotifyOfPropertyChange ( () => TestTreeNode ) ;

				// The change notice has already been raised; Clear then notifies through the
				// collection itself.
				if ( true == StopLoadingTree )
				{
					vClearTestBranch () ;
				}
			}
		}

		public int nTestCaseCount ()
		{
			// Counts only the subtree of the first top-level node and throws on an empty tree.
			return TestTreeNode [0].nToTestCount () ;
		}
		public ObservableCollection<CTestCaseTreeNodeViewModel> TestTreeNode
		{
			get { return m_TestTreeView.TestBranch ; }
			set
			{
				m_TestTreeView.TestBranch = value ;
				NotifyOfPropertyChange ( () => TestTreeNode ) ;
			}
		}

		private CTestCaseTreeNodeViewModel m_TestTreeView ;
		/// <summary>
		/// Static and public, so it is shared by every instance. vConvertXmlToTestTreeNode does not
		/// reset it, so once set it blocks later loads until set back to false.
		/// </summary>
		public static bool StopLoadingTree = false ;
	}
}
