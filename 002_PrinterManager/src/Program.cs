/*
 * Runs the Windows Forms app: it starts the host, shows the settings form until it closes, then
 * shuts the host down.
 */
using System;
using System.Windows.Forms;

internal static class Program
{
	[STAThread]
	private static void Main()
	{
		try
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			if (!AppHost.TryStart())
			{
				// If the host fails to start, the host handles the failure and the form never
				// opens.
				AppHost.HandleStartFailure();
				return;
			}
			Application.Run(new SettingsForm());
			AppHost.Shutdown();
		}
		catch (Exception ex)
		{
			MessageBox.Show(StringDecoder.DecodeString(-709445619) + ex.Message + StringDecoder.DecodeString(-709445541), StringDecoder.DecodeString(-709432023), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}
}
