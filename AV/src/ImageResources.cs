using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

[DebuggerNonUserCode]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
internal sealed class ImageResources
{
	private static ResourceManager resourceManager;

	private static CultureInfo resourceCulture;

	internal static ResourceManager GetResourceManager()
	{
		if (resourceManager == null)
		{
			resourceManager = new ResourceManager(StringTable.GetString(600581438), typeof(ImageResources).Assembly);
		}
		return resourceManager;
	}

	internal static CultureInfo GetResourceCulture()
	{
		return resourceCulture;
	}

	internal static void SetResourceCulture(CultureInfo culture)
	{
		resourceCulture = culture;
	}

	internal static Bitmap GetBitmapResource01()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581400), resourceCulture);
	}

	internal static Bitmap GetBitmapResource02()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581477), resourceCulture);
	}

	internal static Bitmap GetBitmapResource03()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581489), resourceCulture);
	}

	internal static Bitmap GetBitmapResource04()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581446), resourceCulture);
	}

	internal static Bitmap GetBitmapResource05()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581460), resourceCulture);
	}

	internal static Bitmap GetBitmapResource06()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581802), resourceCulture);
	}

	internal static Bitmap GetBitmapResource07()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581813), resourceCulture);
	}

	internal static Bitmap GetBitmapResource08()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581783), resourceCulture);
	}

	internal static Bitmap GetBitmapResource09()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581879), resourceCulture);
	}

	internal static Bitmap GetBitmapResource10()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581833), resourceCulture);
	}

	internal static Bitmap GetBitmapResource11()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581666), resourceCulture);
	}

	internal static Bitmap GetBitmapResource12()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581684), resourceCulture);
	}

	internal static Bitmap GetBitmapResource13()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581647), resourceCulture);
	}

	internal static Bitmap GetBitmapResource14()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581734), resourceCulture);
	}

	internal static Bitmap GetBitmapResource15()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581759), resourceCulture);
	}

	internal static Bitmap GetBitmapResource16()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581725), resourceCulture);
	}

	internal static Bitmap GetBitmapResource17()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600582075), resourceCulture);
	}

	internal static Bitmap GetBitmapResource18()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600582035), resourceCulture);
	}

	internal static Bitmap GetBitmapResource19()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600582127), resourceCulture);
	}

	internal static Bitmap GetBitmapResource20()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600582087), resourceCulture);
	}

	internal static Bitmap GetBitmapResource21()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600582105), resourceCulture);
	}

	internal static Icon GetIconResource22()
	{
		return (Icon)GetResourceManager().GetObject(StringTable.GetString(600581943), resourceCulture);
	}

	internal static Bitmap GetBitmapResource23()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581890), resourceCulture);
	}

	internal static Bitmap GetBitmapResource24()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581907), resourceCulture);
	}

	internal static Bitmap GetBitmapResource25()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581990), resourceCulture);
	}

	internal static Bitmap GetBitmapResource26()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600582004), resourceCulture);
	}

	internal static Bitmap GetBitmapResource27()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581957), resourceCulture);
	}

	internal static Bitmap GetBitmapResource28()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581973), resourceCulture);
	}

	internal static Bitmap GetBitmapResource29()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580266), resourceCulture);
	}

	internal static Bitmap GetBitmapResource30()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580284), resourceCulture);
	}

	internal static Bitmap GetBitmapResource31()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580247), resourceCulture);
	}

	internal static Bitmap GetBitmapResource32()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580335), resourceCulture);
	}

	internal static Bitmap GetBitmapResource33()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580292), resourceCulture);
	}

	internal static Bitmap GetBitmapResource34()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580315), resourceCulture);
	}

	internal static Bitmap GetBitmapResource35()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580137), resourceCulture);
	}

	internal static Bitmap GetBitmapResource36()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580156), resourceCulture);
	}

	internal static Bitmap GetBitmapResource37()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580108), resourceCulture);
	}

	internal static Bitmap GetBitmapResource38()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580193), resourceCulture);
	}

	internal static Bitmap GetBitmapResource39()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580163), resourceCulture);
	}

	internal static Bitmap GetBitmapResource40()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580514), resourceCulture);
	}

	internal static Bitmap GetBitmapResource41()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580542), resourceCulture);
	}

	internal static Bitmap GetBitmapResource42()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580510), resourceCulture);
	}

	internal static Bitmap GetBitmapResource43()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580603), resourceCulture);
	}

	internal static Bitmap GetBitmapResource44()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580565), resourceCulture);
	}

	internal static Bitmap GetBitmapResource45()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580400), resourceCulture);
	}

	internal static Bitmap GetBitmapResource46()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580371), resourceCulture);
	}

	internal static Bitmap GetBitmapResource47()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580460), resourceCulture);
	}

	internal static Bitmap GetBitmapResource48()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580430), resourceCulture);
	}

	internal static Bitmap GetBitmapResource49()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580773), resourceCulture);
	}

	internal static Bitmap GetBitmapResource50()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580740), resourceCulture);
	}

	internal static Bitmap GetBitmapResource51()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580837), resourceCulture);
	}

	internal static Bitmap GetBitmapResource52()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580811), resourceCulture);
	}

	internal static Bitmap GetBitmapResource53()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580650), resourceCulture);
	}

	internal static Bitmap GetBitmapResource54()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580617), resourceCulture);
	}

	internal static Bitmap GetBitmapResource55()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580713), resourceCulture);
	}

	internal static Bitmap GetBitmapResource56()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580686), resourceCulture);
	}

	internal static Bitmap GetBitmapResource57()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581032), resourceCulture);
	}

	internal static Bitmap GetBitmapResource58()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581006), resourceCulture);
	}

	internal static Bitmap GetBitmapResource59()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581100), resourceCulture);
	}

	internal static Bitmap GetBitmapResource60()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600581075), resourceCulture);
	}

	internal static Bitmap GetBitmapResource61()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580915), resourceCulture);
	}

	internal static Bitmap GetBitmapResource62()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580887), resourceCulture);
	}

	internal static Bitmap GetBitmapResource63()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580973), resourceCulture);
	}

	internal static Bitmap GetBitmapResource64()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600580936), resourceCulture);
	}

	internal static Bitmap GetBitmapResource65()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583332), resourceCulture);
	}

	internal static Bitmap GetBitmapResource66()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583358), resourceCulture);
	}

	internal static Bitmap GetBitmapResource67()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583313), resourceCulture);
	}

	internal static Bitmap GetBitmapResource68()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583401), resourceCulture);
	}

	internal static Bitmap GetBitmapResource69()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583363), resourceCulture);
	}

	internal static Bitmap GetBitmapResource70()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583385), resourceCulture);
	}

	internal static Bitmap GetBitmapResource71()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583220), resourceCulture);
	}

	internal static Bitmap GetBitmapResource72()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583184), resourceCulture);
	}

	internal static Bitmap GetBitmapResource73()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583282), resourceCulture);
	}

	internal static Bitmap GetBitmapResource74()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583246), resourceCulture);
	}

	internal static Bitmap GetBitmapResource75()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583598), resourceCulture);
	}

	internal static Bitmap GetBitmapResource76()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583554), resourceCulture);
	}

	internal static Bitmap GetBitmapResource77()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583569), resourceCulture);
	}

	internal static Bitmap GetBitmapResource78()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583662), resourceCulture);
	}

	internal static Bitmap GetBitmapResource79()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583622), resourceCulture);
	}

	internal static Bitmap GetBitmapResource80()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583629), resourceCulture);
	}

	internal static Bitmap GetBitmapResource81()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583645), resourceCulture);
	}

	internal static Bitmap GetBitmapResource82()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583469), resourceCulture);
	}

	internal static Bitmap GetBitmapResource83()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583485), resourceCulture);
	}

	internal static Bitmap GetBitmapResource84()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583440), resourceCulture);
	}

	internal static Bitmap GetBitmapResource85()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583524), resourceCulture);
	}

	internal static Bitmap GetBitmapResource86()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583550), resourceCulture);
	}

	internal static Bitmap GetBitmapResource87()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583513), resourceCulture);
	}

	internal static Bitmap GetBitmapResource88()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583855), resourceCulture);
	}

	internal static Bitmap GetBitmapResource89()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583811), resourceCulture);
	}

	internal static Bitmap GetBitmapResource90()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583839), resourceCulture);
	}

	internal static Bitmap GetBitmapResource91()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583925), resourceCulture);
	}

	internal static Bitmap GetBitmapResource92()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583876), resourceCulture);
	}

	internal static Bitmap GetBitmapResource93()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583898), resourceCulture);
	}

	internal static Bitmap GetBitmapResource94()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583716), resourceCulture);
	}

	internal static Bitmap GetBitmapResource95()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583743), resourceCulture);
	}

	internal static Bitmap GetBitmapResource96()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583696), resourceCulture);
	}

	internal static Bitmap GetBitmapResource97()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600583794), resourceCulture);
	}

	internal static Icon GetIconResource98()
	{
		return (Icon)GetResourceManager().GetObject(StringTable.GetString(600583759), resourceCulture);
	}

	internal static Icon GetIconResource99()
	{
		return (Icon)GetResourceManager().GetObject(StringTable.GetString(600583775), resourceCulture);
	}

	internal static Bitmap GetBitmapResource100()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600584116), resourceCulture);
	}

	internal static Bitmap GetBitmapResource101()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600584068), resourceCulture);
	}

	internal static Bitmap GetBitmapResource102()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600584094), resourceCulture);
	}

	internal static Bitmap GetBitmapResource103()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600584174), resourceCulture);
	}

	internal static Bitmap GetBitmapResource104()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600584130), resourceCulture);
	}

	internal static Bitmap GetBitmapResource105()
	{
		return (Bitmap)GetResourceManager().GetObject(StringTable.GetString(600584144), resourceCulture);
	}

	internal ImageResources()
	{
	}
}
