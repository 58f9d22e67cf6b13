/*
 * Plays the level scenes through Play at 60 simulated frames a second and checks what the console
 * shows and the state of the combat components. Each test loads a scene, then runs at least a few
 * frames so the scripts' Start has run before Shown is read.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
    [Fact]
    public void EachLevelPicksItsBankAndShowsItsNumberFirstWordAndSkips()
    {
        for (var number = 1; number <= 6; number++)
        {
            Play.Load("level" + number);
            // Six frames are enough for Start to set the level number, first word and skip count.
            Play.Run(0.1f);
            var game = Play.Find<NewBehaviourScript>();
            var bank = new[] { game.MyDB1.lines, game.MyDB2.lines, game.MyDB3.lines, game.MyDB4.lines, game.MyDB5.lines, game.MyDB6.lines }[number - 1];
            // Assert.Same checks that the level's list is the very bank object for its number, not
            // a copy.
            Assert.Same(bank, game.DB);
            Assert.Equal(number.ToString(), Play.Shown("level"));
            Assert.Equal(bank[0], Play.Shown("word"));
            Assert.Equal("you can skip:3", Play.Shown("skips"));
        }
    }

    [Fact]
    public void CorrectWordShowsTheNextAndTheHeroHitsTheEnemyAndComesBack()
    {
        Play.Load("level1");
        Play.Run(2.5f);
        var game = Play.Find<NewBehaviourScript>();
        Scenes.Input(Play.Shown("word"));
        Play.Run(1 / 60f);
        Assert.Equal(game.DB[1], Play.Shown("word"));
        // Answering resets the countdown to its full value.
        Assert.Equal(Timing.set_time, Timing.time_limited);

        Play.Run(3);
        var hero = Play.Find<PlayerController>();
        Assert.Equal("4/5", Play.Shown("enemy"));
        // With 4 of 5 health left, the bar fill is 4/5 = 0.8.
        Assert.Equal(0.8f, Play.Find<EHealthBar>().GetComponent<Image>().fillAmount);
        // After the hit, the hero is at or past its left patrol point, standing still.
        Assert.True(hero.transform.position.x <= hero.leftpoint.position.x);
        Assert.Equal(0, hero.rb.velocity.x);
        Assert.Equal("3/3", Play.Shown("hero"));
    }

    [Fact]
    public void AWordOtherThanTheShownOneIsIgnored()
    {
        Play.Load("level1");
        Play.Run(0.1f);
        var game = Play.Find<NewBehaviourScript>();
        Scenes.Input(game.DB[1]);
        Play.Run(2);
        Assert.Equal(game.DB[0], Play.Shown("word"));
        Assert.Equal("5/5", Play.Shown("enemy"));
    }

    [Fact]
    public void TimeoutReadsTheWordAloudShowsTheNextAndTheEnemyHitsTheHero()
    {
        Play.Load("level1");
        Play.Run(0.1f);
        var game = Play.Find<NewBehaviourScript>();
        var word = Play.Shown("word");
        // The 0.1 s plus 8.2 s outlasts the countdown, which the timer test shows running from
        // START through 0.
        Play.Run(8.2f);
        Assert.Contains("voice: " + word, Play.screen.ToString());
        Assert.Equal(game.DB[1], Play.Shown("word"));
        Assert.Equal(Timing.set_time, Timing.time_limited);

        Play.Run(2);
        var enemy = Play.Find<Enemy>();
        Assert.Equal("2/3", Play.Shown("hero"));
        // The hero has 2 of 3 health left, so the bar fill is 2/3.
        Assert.Equal(2 / 3f, Play.Find<HealthBar>().GetComponent<Image>().fillAmount);
        Assert.True(enemy.transform.position.x >= enemy.erightpoint.position.x);
        Assert.Equal(0, enemy.erb.velocity.x);
        Assert.Equal("5/5", Play.Shown("enemy"));
    }

    [Fact]
    public void TimerShowsStartThenCountsDownWithItsBar()
    {
        Play.Load("level1");
        Play.Run(0.1f);
        var bar = Play.Find<Timing>().time_toanswer;
        Assert.Equal("START ! !", Play.Shown("time"));
        Assert.Equal(1, bar.fillAmount);
        Play.Run(1);
        Assert.Equal("7", Play.Shown("time"));
        Assert.Equal(1, bar.fillAmount);
        Play.Run(1);
        Assert.Equal("6", Play.Shown("time"));
        // The fill is the shown number over 7. It stays 1 through "7" and is 6/7 at "6", reaching
        // 0 at "0".
        Assert.Equal(6 / 7f, bar.fillAmount);
        Play.Run(6);
        // Trim removes a trailing '\r' left by Windows line endings. Substring(6) drops "time: ".
        var shown = Play.screen.ToString().Split('\n').Where(l => l.StartsWith("time: ")).Select(l => l.Trim().Substring(6));
        Assert.Equal(new[] { "START ! !", "7", "6", "5", "4", "3", "2", "1", "0" }, shown);
        Assert.Equal(0, bar.fillAmount);
    }

    [Fact]
    public void ThreeSkipsShowTheNextWordsAndTheFourthDoesNothing()
    {
        Play.Load("level1");
        Play.Run(0.1f);
        var game = Play.Find<NewBehaviourScript>();
        for (var skip = 0; skip < 4; skip++)
        {
            Scenes.Input("/skip");
            Play.Run(0.1f);
        }
        // Only three of the four skips advanced the word: DB[0], then DB[1], DB[2] and DB[3].
        Assert.Equal(game.DB[3], Play.Shown("word"));
        Assert.Equal("you can skip:0", Play.Shown("skips"));

        // A skipped word no longer counts.
        Scenes.Input(game.DB[2]);
        Play.Run(0.1f);
        Assert.Equal(game.DB[3], Play.Shown("word"));
    }

    [Fact]
    public void AfterTheLastWordACorrectWordOrASkipStartsTheListOver()
    {
        Play.Load("level1");
        Play.Run(0.1f);
        var game = Play.Find<NewBehaviourScript>();
        foreach (var next in new[] { Play.Shown("word"), "/skip" })
        {
            // Forcing num to the last index makes one more input show the last word and the next
            // input wrap to DB[0]. This is done once for a correct word and once for a skip.
            game.num = game.DB.Count - 1;
            Scenes.Input(next);
            Play.Run(0.1f);
            Assert.Equal(game.DB[^1], Play.Shown("word"));
            Scenes.Input(next == "/skip" ? next : Play.Shown("word"));
            Play.Run(0.1f);
            Assert.Equal(game.DB[0], Play.Shown("word"));
        }
    }

    [Fact]
    public void DefeatingTheEnemyLoadsTheWinScreenAndLosingTheHeroTheLoseScreen()
    {
        Play.Load("level1");
        Play.Run(0.1f);
        for (var hit = 0; hit < 5; hit++)
        {
            Scenes.Input(Play.Shown("word"));
            // Five correct words, two seconds apart, each take 1 from the enemy's 5 health.
            Play.Run(2);
        }
        Assert.Equal("win1", SceneManager.GetActiveScene().name);

        Play.Load("level1");
        // Twenty-six seconds without input covers three countdowns of about eight seconds each,
        // enough for three enemy hits on a hero with 3 health.
        Play.Run(26);
        Assert.Equal("lose1", SceneManager.GetActiveScene().name);
    }
}
