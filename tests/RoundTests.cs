// Tests of the round, each played through the start.
using Xunit;

public class RoundTests
{
    /// <summary>
    /// Each call starts from a fresh BuildScene, so no test reuses another's round, while RunFrame
    /// overwrites the shared static Time, Input and SceneManager fields on every frame.
    /// </summary>
    static GameController Play(params string[] lines)
    {
        GameController round = Program.BuildScene();
        foreach (string line in lines)
            round = Program.RunFrame(round, line);
        return round;
    }

    [Fact]
    public void CountdownShowsTheTimeLeft()
    {
        GameController round = Play("3.5");
        Assert.Equal("8.50", round.timerText.text);
        Assert.True(round.canvas.activeSelf);
        Assert.False(round.particles[0].isPlaying);
    }

    [Fact]
    public void AlternatePressesBoostSwapAndTurnTheWheel()
    {
        GameController round = Play("12.5", "0 A1 B1", "0 A1 B2", "0 A2 B1", "1");
        Assert.False(round.canvas.activeSelf);
        Assert.True(round.particles[1].isPlaying);
        Assert.Equal(1.02f, round.particles[0].main.startSizeMultiplier, 4);
        Assert.Equal(1.03f, round.particles[1].main.startSpeedMultiplier, 4);
        Assert.Equal(("up", "down"), (round.playerRenderer[0].sprite.name, round.playerRenderer[1].sprite.name));
        Assert.Equal(2f, round.wheel.eulerAngles.z);
    }

    [Theory]
    [InlineData("A1", 120f, -5f, 105f)]
    [InlineData("B1", -120f, -105f, 5f)]
    public void PastThirtyFourTheWheelCarriesTheWeakerGoblin(string press, float wheel, float goblinA, float goblinB)
    {
        // The frames last 12.5, 21.5, 1 and 5 seconds, 40 in all, and the one press comes in the
        // first frame only; the wheel's expected position is mirrored between the A1 and B1 cases.
        GameController round = Play("12.5 " + press, "21.5", "1", "5");
        Assert.Equal((wheel, goblinA, goblinB), (round.wheel.position.x, round.goblins[0].position.x, round.goblins[1].position.x));
    }

    [Fact]
    public void CancelLoadsSceneZero() => Assert.Null(Play("3.5", "1 Cancel").timerText.text);
}
