using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode()]
internal sealed class LocalizedResources
{
    private static ResourceManager resourceMan;

    private static CultureInfo resourceCulture;

    internal LocalizedResources()
    {
    }
}
