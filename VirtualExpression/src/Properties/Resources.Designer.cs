using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace VirtualExpression.Properties
{
    /// <summary>
    /// The console model names of Resources.resx, read by CVirtualConsoleInterface.AppTitle.
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    [CompilerGenerated]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (Resources.resourceMan == null)
                {
                    ResourceManager resourceManager = new ResourceManager("VirtualExpression.Properties.Resources", typeof(Resources).Assembly);
                    Resources.resourceMan = resourceManager;
                }
                return Resources.resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return Resources.resourceCulture;
            }
            set
            {
                Resources.resourceCulture = value;
            }
        }

        internal static string SiExpression1Name
        {
            get
            {
                return ResourceManager.GetString("SiExpression1Name", resourceCulture);
            }
        }

        internal static string SiExpression2Name
        {
            get
            {
                return ResourceManager.GetString("SiExpression2Name", resourceCulture);
            }
        }

        internal static string SiExpression3Name
        {
            get
            {
                return ResourceManager.GetString("SiExpression3Name", resourceCulture);
            }
        }
    }
}
