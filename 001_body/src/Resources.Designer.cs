using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode()]
internal sealed class Resources
{
    private static ResourceManager resourceMan;

    private static CultureInfo resourceCulture;

    internal Resources()
    {
    }

    internal static ResourceManager ResourceManager
    {
        get
        {
            if (resourceMan == null)
            {
                resourceMan = new ResourceManager("Resources", typeof(Resources).Assembly);
            }
            return resourceMan;
        }
    }

    internal static string ProxyPrintingForm_TypeService
    {
        get
        {
            return ResourceManager.GetString("ProxyPrintingForm_TypeService", resourceCulture);
        }
    }

    internal static string ProxyPrintingForm_TypeListenPort
    {
        get
        {
            return ResourceManager.GetString("ProxyPrintingForm_TypeListenPort", resourceCulture);
        }
    }

    internal static string ProxyPrintingForm_BadListenPortNumber
    {
        get
        {
            return ResourceManager.GetString("ProxyPrintingForm_BadListenPortNumber", resourceCulture);
        }
    }

    internal static string ProxyPrintingForm_TypeLogin
    {
        get
        {
            return ResourceManager.GetString("ProxyPrintingForm_TypeLogin", resourceCulture);
        }
    }

    internal static string ProxyPrintingForm_TypeServer
    {
        get
        {
            return ResourceManager.GetString("ProxyPrintingForm_TypeServer", resourceCulture);
        }
    }

    internal static string ProxyPrintingForm_BadServerName
    {
        get
        {
            return ResourceManager.GetString("ProxyPrintingForm_BadServerName", resourceCulture);
        }
    }

    internal static string ProxyPrintingForm_TypePassword
    {
        get
        {
            return ResourceManager.GetString("ProxyPrintingForm_TypePassword", resourceCulture);
        }
    }

    internal static string ProxyPrintingForm_EqualPasswords
    {
        get
        {
            return ResourceManager.GetString("ProxyPrintingForm_EqualPasswords", resourceCulture);
        }
    }

    internal static string ProxyPrintingForm_ProxyMissing
    {
        get
        {
            return ResourceManager.GetString("ProxyPrintingForm_ProxyMissing", resourceCulture);
        }
    }

    internal static string ProxyPrintingForm_ExecutionError
    {
        get
        {
            return ResourceManager.GetString("ProxyPrintingForm_ExecutionError", resourceCulture);
        }
    }
}
