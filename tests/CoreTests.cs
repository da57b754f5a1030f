/*
 * Covers the parts every level has: tilt steering with its start hint, control visibility, the
 * screen fade, pause and light power. Each is driven through the shared engine and reached through
 * static instances such as ControlsHide, FadeInOut.Instance and LightPower.Light.
 */
using UnityEngine;
using Xunit;

public class CoreTests : SceneTest
{
    [Fact]
    public void TiltSteersSidewaysClampedToUnitLengthWhileRunningForwardAndTheHintGoesAfterFourSeconds()
    {
        Player.AddComponent<AccelerometerInput>();
        var hint = Make<TiltStartingImage>();
        Input.acceleration = new Vector3(0.5f, 0, 0);
        Engine.Run(1);
        Input.acceleration = new Vector3(3, 0, 0);
        Engine.Run(1);
        // Forward speed is 10 a second, so z = 20 after 2 s. Sideways, a tilt of 0.5 gives 10 in
        // the first second, and a tilt of 3, clamped to 1, gives 20 in the second.
        Assert.Equal(20f, Player.transform.position.z, 3);
        Assert.Equal(10f + 20f, Player.transform.position.x, 3);
        Engine.Run(1.9f);
        Assert.False(Gone(hint));
        Engine.Run(0.2f);
        // The hint is still there at 3.9 s and gone by 4.1 s.
        Assert.True(Gone(hint));
    }

    [Fact]
    public void ControlsShowAtStartHideOnOffAndComeBackOnStart()
    {
        Controls.SetActive(false);
        Engine.Frame();
        Assert.True(Controls.activeSelf);
        PlayerUI_ControlsHide.ControlsHide.off();
        Assert.False(Controls.activeSelf);
        PlayerUI_ControlsHide.ControlsHide.Start();
        Assert.True(Controls.activeSelf);
    }

    [Fact]
    public void FadeGoesToBlackOverItsTimeAndBackToClear()
    {
        Engine.Frame();
        FadeInOut.Instance.Fade(true, 2f);
        Engine.Run(1);
        // Halfway through a 2 s fade the alpha is 0.5.
        Assert.Equal(0.5f, Screen.color.a, 2);
        Engine.Run(1.02f);
        Assert.Equal(1f, Screen.color.a, 3);
        FadeInOut.Instance.Fade(false, 2f);
        Engine.Run(2.02f);
        Assert.Equal(0f, Screen.color.a, 3);
    }

    [Fact]
    public void PauseShowsTheMenuAndStopsGameTime()
    {
        var pause = Make<Pause>();
        pause.PauseMenu.SetActive(false);
        var hint = Make<TiltStartingImage>();
        Engine.Frame();
        pause.PauseButton();
        // With game time stopped, five seconds pass and the four-second hint is still there.
        Engine.Run(5);
        Assert.True(pause.PauseMenu.activeSelf);
        Assert.False(Gone(hint));
    }

    [Fact]
    public void EachPowerMakesTheLightOneStepBrighter()
    {
        Engine.Frame();
        LightPower.Light.Power();
        LightPower.Light.Power();
        Assert.Equal(2f, Glow.intensity);
    }
}
