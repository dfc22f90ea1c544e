/*
 * Tests the main menu: the intro that moves the three buttons into place and then shakes play, the
 * path from play through the loading scene to level selection, and the three link buttons, whose
 * opened addresses are read back from log.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void Intro_buttons_jump_in_then_play_shakes()
    {
        // At 2.5 s play is not yet in place and has no tween. By 5.1 s all three buttons sit at
        // fixed positions and play carries an iTween, whose scale change shows 0.3 s later.
        Do("wait 2.5");
        Assert.NotEqual(new Vector3(1.71f, -0.76f, 0), Find("play").transform.position);
        Assert.Null(Find("play").GetComponent<iTween>());
        Do("wait 2.6");
        Assert.Equal(new Vector3(1.71f, -0.76f, 0), Find("play").transform.position);
        Assert.Equal(new Vector3(0.05f, -2.33f, 0), Find("more_games").transform.position);
        Assert.Equal(new Vector3(3.47f, -2.18f, 0), Find("rate_us").transform.position);
        Assert.NotNull(Find("play").GetComponent<iTween>());
        Do("wait 0.3");
        Assert.NotEqual(Vector3.one, Find("play").transform.localScale);
    }

    [Fact]
    public void Play_reaches_level_selection_through_loading()
    {
        Do("click play");
        Assert.Equal("1Loading", Scene);
        Do("wait 0.1");
        Assert.Equal("2LevelSelection", Scene);
    }

    [Fact]
    public void Rate_more_games_and_privacy_open_their_addresses()
    {
        Do("click rate_us", "click more_games", "click privacy");
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.examplegames.cooking.girl.games", log.ToString());
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Games", log.ToString());
        Assert.Contains("OpenURL https://examplegames.example/privacypolicy", log.ToString());
    }
}
