/*
 * Passes string lookups and control-text localization through to Ac.Mui.Localization, keying
 * string lookups by this assembly.
 */
using System.Windows.Forms;

namespace ObveVex.SmartBrowser.Mui
{
	public static class SmartBrowserMui
	{
		/// <summary>
		/// Stops inlining into callers in other assemblies, so GetExecutingAssembly still returns
		/// this assembly.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetString(string mlCode, string defaultValue = "")
		{
			return Ac.Mui.Localization.GetString(System.Reflection.Assembly.GetExecutingAssembly(), mlCode, defaultValue);
		}

		public static void SetControlsText(Control container)
		{
			Ac.Mui.Localization.SetControlsText(container);
		}

	}

    public class SmartBrowserMuiHack
    {
    }
}
