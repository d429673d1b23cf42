/*
 * Allows one running copy through a named system-wide mutex, shows a splash form while starting
 * and closes it when the message loop first goes idle, and releases the mutex in Shutdown.
 */
using System;
using System.Threading;
using System.Windows.Forms;

internal static class AppHost
{
	private static Mutex instanceMutex;

	private static SplashForm splash;

	public static bool TryStart()
	{
		bool created;
		Mutex mutex = new Mutex(true, "PrinterManager.SingleInstance", out created);
		if (!created)
		{
			mutex.Close();
			return false;
		}
		instanceMutex = mutex;
		splash = new SplashForm();
		splash.Show();
		splash.Update();
		Application.Idle += OnIdle;
		return true;
	}

	private static void OnIdle(object sender, EventArgs e)
	{
		Application.Idle -= OnIdle;
		if (splash != null)
		{
			splash.Close();
			splash = null;
		}
	}

	public static void HandleStartFailure()
	{
		MessageBox.Show("Printer Manager is already running.", "Printer Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
	}

	public static void Shutdown()
	{
		if (instanceMutex != null)
		{
			// ReleaseMutex must run on the thread that called TryStart, since that thread owns the
			// mutex.
			instanceMutex.ReleaseMutex();
			instanceMutex.Close();
			instanceMutex = null;
		}
	}
}
