using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
internal sealed class Resources2
{
	private static ResourceManager resourceMan;

	private static CultureInfo resourceCulture;

	internal Resources2()
	{
	}

	internal static ResourceManager ResourceManager()
	{
		if (resourceMan == null)
		{
			resourceMan = new ResourceManager(StringDecoder.DecodeString(-709445472), typeof(Resources2).Assembly);
		}
		return resourceMan;
	}

	internal static CultureInfo Culture()
	{
		return resourceCulture;
	}

	internal static void SetCulture(CultureInfo value)
	{
		resourceCulture = value;
	}

	internal static Bitmap BitmapResource01()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709445494), resourceCulture);
	}

	internal static Bitmap BitmapResource02()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709445378), resourceCulture);
	}

	internal static Bitmap BitmapResource03()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709445397), resourceCulture);
	}

	internal static Bitmap BitmapResource04()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709445409), resourceCulture);
	}

	internal static Bitmap BitmapResource05()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709445432), resourceCulture);
	}

	internal static Bitmap BitmapResource06()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709445314), resourceCulture);
	}

	internal static Bitmap BitmapResource07()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709445355), resourceCulture);
	}

	internal static Bitmap BitmapResource08()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709445372), resourceCulture);
	}

	internal static Bitmap BitmapResource09()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709445252), resourceCulture);
	}

	internal static Bitmap BitmapResource10()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709445277), resourceCulture);
	}

	internal static Bitmap BitmapResource11()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709445281), resourceCulture);
	}

	internal static Bitmap BitmapResource12()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709445309), resourceCulture);
	}

	internal static Bitmap BitmapResource13()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709445188), resourceCulture);
	}

	internal static Bitmap BitmapResource14()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709445210), resourceCulture);
	}

	internal static Icon IconResource1()
	{
		return (Icon)ResourceManager().GetObject(StringDecoder.DecodeString(-709445231), resourceCulture);
	}

	internal static Icon IconResource2()
	{
		return (Icon)ResourceManager().GetObject(StringDecoder.DecodeString(-709445242), resourceCulture);
	}

	internal static Bitmap BitmapResource15()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709445130), resourceCulture);
	}

	internal static Bitmap BitmapResource16()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709445151), resourceCulture);
	}

	internal static Bitmap BitmapResource17()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709445167), resourceCulture);
	}

	internal static Bitmap BitmapResource18()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709445157), resourceCulture);
	}

	internal static Icon IconResource3()
	{
		return (Icon)ResourceManager().GetObject(StringDecoder.DecodeString(-709445174), resourceCulture);
	}

	internal static Icon IconResource4()
	{
		return (Icon)ResourceManager().GetObject(StringDecoder.DecodeString(-709446111), resourceCulture);
	}

	internal static Bitmap BitmapResource19()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709446117), resourceCulture);
	}

	internal static Bitmap BitmapResource20()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709446018), resourceCulture);
	}

	internal static Bitmap BitmapResource21()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709446033), resourceCulture);
	}

	internal static Bitmap BitmapResource22()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709446075), resourceCulture);
	}

	internal static Bitmap BitmapResource23()
	{
		return (Bitmap)ResourceManager().GetObject(StringDecoder.DecodeString(-709445964), resourceCulture);
	}
}
