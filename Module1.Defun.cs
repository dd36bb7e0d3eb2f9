using System.Linq;
using System.Reflection;

/// <summary>
/// The native module's entry point, which AutoCAD runs when the module loads: it defines each
/// ads_* function as the LISP function ath_* (acedDefun), leaving a name that the plug-in's
/// [LispFunction]s already define to them. The functions hand their results back with
/// acedRetInt / acedRetT / acedRetNil, served by the host.
/// </summary>
internal partial class Module1
{
	internal static void acedDefunAll()
	{
		foreach (MethodInfo m in typeof(Module1).GetMethods(BindingFlags.NonPublic | BindingFlags.Static).Where(m => m.Name.StartsWith("ads_")))
		{
			if (!AcadHost.Host.Current.LispFunctions.Contains("ath_" + m.Name.Substring(4)))
				AcadHost.Host.Current.Defun("ath_" + m.Name.Substring(4), m);
		}
	}

	internal static int acedRetNil()
	{
		AcadHost.Host.Current.LispReturn = null;
		return 5100;
	}

	internal static int acedRetT()
	{
		AcadHost.Host.Current.LispReturn = true;
		return 5100;
	}

	internal static int acedRetInt(int p0)
	{
		AcadHost.Host.Current.LispReturn = p0;
		return 5100;
	}
}
