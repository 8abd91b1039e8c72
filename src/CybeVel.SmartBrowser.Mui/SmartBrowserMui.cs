/*
 * Routes string lookups and control-text setting to the Ac.Mui Localization class, passing this
 * assembly so lookups are tied to it.
 */
using Ac.Mui;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace CybeVel.SmartBrowser.Mui
{
    public static class SmartBrowserMui
	{
		/// <summary>
		/// NoInlining keeps GetExecutingAssembly inside this method, so it reports this assembly
		/// even when called from another one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetString(string mlCode, string defaultValue = "")
		{
			return (Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue, null, false, false));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetString(string name, object[] arguments)
		{
			return (Localization.GetString(Assembly.GetExecutingAssembly(), name, arguments, null, null, false, false));
		}

		public static void SetControlsText(Control container)
		{
			Localization.SetControlsText(container);
		}

	}

	public class SmartBrowserMuiHack
	{

	}
}
