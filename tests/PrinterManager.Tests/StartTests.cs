/*
 * Calls AppHost through Support.CallStatic to check that TryStart succeeds once, shows SplashForm,
 * refuses a second start while running and succeeds again after Shutdown.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>AppHost: one running instance, the splash while starting.</summary>
public class StartTests
{
    [Fact]
    public void SecondStartWhileOneRunsIsRefused()
    {
        Assert.True((bool)Support.CallStatic("AppHost", "TryStart"));
        try
        {
            Assert.Contains(Application.OpenForms.Cast<Form>(), form => form is SplashForm);
            Assert.False((bool)Support.CallStatic("AppHost", "TryStart"));
        }
        finally
        {
            // Shutdown runs in finally so a failed assertion does not leave an instance that
            // blocks later starts.
            Support.CallStatic("AppHost", "Shutdown");
        }
        Assert.True((bool)Support.CallStatic("AppHost", "TryStart"));
        Support.CallStatic("AppHost", "Shutdown");
    }
}
