namespace LorveNex.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("LorveNex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string strGCodeHint
        {
            get
            {
                return ResourceManager.GetString("strGCodeHint", resourceCulture);
            }
        }

        internal static string strGCodeHintCH
        {
            get
            {
                return ResourceManager.GetString("strGCodeHintCH", resourceCulture);
            }
        }

        internal static string strGCodeHintTW
        {
            get
            {
                return ResourceManager.GetString("strGCodeHintTW", resourceCulture);
            }
        }

        internal static string strGMSCmdHelpContent
        {
            get
            {
                return ResourceManager.GetString("strGMSCmdHelpContent", resourceCulture);
            }
        }

        internal static string strGMSCmdHelpContentCH
        {
            get
            {
                return ResourceManager.GetString("strGMSCmdHelpContentCH", resourceCulture);
            }
        }

        internal static string strGMSCmdHelpContentTW
        {
            get
            {
                return ResourceManager.GetString("strGMSCmdHelpContentTW", resourceCulture);
            }
        }
    }
}
