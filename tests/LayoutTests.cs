/*
 * Checks how scripts fit themselves to the screen size: the background's x scale, a button placed
 * by percentages, and the score box and its font. It also checks the box widths and the player's
 * wall offset for a range of screen widths.
 */
using UnityEngine;
using Xunit;

public class LayoutTests : Scene
{
    static GameObject Background()
    {
        return new GameObject("Background").AddComponent<BGAdjustAccToWidth>().gameObject;
    }

    [Fact]
    public void A480ScreenGetsItsScaleButtonPlaceBoxAndFont()
    {
        var background = Background();
        var button = new GameObject("Button").AddComponent<ButtonPosition>();
        (button.xPercent, button.yPercent) = (10, 5);
        var score = new GameObject("Score").AddComponent<Score>();
        (score.font480, score.font800) = (new Font(), new Font());
        Host.Frame(Step);
        Assert.Equal(120, background.transform.localScale.x);
        Assert.Equal((-48f, -40f), (button.transform.position.x, button.transform.position.y));
        Assert.Equal(new Rect(180, 16, 120, 55), GUI.drawn[0].rect);
        Assert.Same(score.font480, GUI.skin.font);
    }

    /// <summary>
    /// The columns are the screen size, the expected background scale, the widths of the Score,
    /// DeadScore and HighScoreDisplay boxes, and the player's rightValue. For example, 600 wide
    /// gives scale 121 and a wall offset of 0.
    /// </summary>
    [Theory]
    [InlineData(240, 800, 150, 100, 100, 100, 48)]
    [InlineData(320, 800, 133, 100, 100, 100, 40)]
    [InlineData(480, 854, 120, 120, 120, 120, 28)]
    [InlineData(540, 800, 120, 140, 140, 140, 28)]
    [InlineData(600, 800, 121, 240, 240, 140, 0)]
    [InlineData(720, 800, 120, 240, 240, 240, 28)]
    [InlineData(800, 800, 125, 240, 240, 240, 35.5f)]
    [InlineData(1000, 800, 1, 240, 240, 240, 0)]
    public void EachWidthGetsItsScaleBoxesAndWalls(int width, int height, float scale, float score, float dead, float high, float wall)
    {
        (Screen.width, Screen.height) = (width, height);
        var background = Background();
        new GameObject("Score").AddComponent<Score>();
        new GameObject("DeadScore").AddComponent<DeadScore>();
        new GameObject("HighScore").AddComponent<HighScoreDisplay>();
        var player = NewPlayer();
        Assert.Equal(scale, background.transform.localScale.x);
        // GUI.drawn keeps draw order, and the three boxes are expected in the order their objects
        // were made.
        Assert.Equal(new[] { score, dead, high }, GUI.drawn.ConvertAll(d => d.rect.width));
        Assert.Equal(wall, player.rightValue);
    }
}
