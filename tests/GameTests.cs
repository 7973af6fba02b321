/*
 * Runs the example as a separate process per test, through Game, and checks the printed frames;
 * tests reusing a folder share its PlayerPrefs.txt, which is how restarts show what was saved.
 */
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	[Fact]
	public void StartLoadsProfileAndLessonsFromPlayerPrefs()
	{
		string folder = Game.NewFolder();
		// 3725 seconds is 1 h 2 m 5 s; Pref_Own0 makes Lesson 1 owned, so it leaves the New tab,
		// and Pref_Best0=3 gives it three lit stars.
		File.WriteAllLines(Path.Combine(folder, "PlayerPrefs.txt"), new[] { "Pref_Level=2", "Pref_Exp=30", "Pref_Time=3725", "Pref_Own0=1", "Pref_Best0=3" });
		using Game game = new Game(folder);
		Assert.True(game.Shows("Toggle \"tab0\" 20 110 150 60 on"));
		Assert.False(game.Shows("\"Lesson 1\""));
		game.Click("tab1");
		Assert.True(game.Shows("\"Lesson 1\""));
		Assert.Equal(3, game.Count("\"star_on\""));
		game.Click("tab3");
		Assert.True(game.Shows("\"Level: 2\""));
		// At level 2 the target is exp_initial + 2 * exp_incre, which these prefs show as 100.
		Assert.True(game.Shows("\"Experience: 30/100\""));
		Assert.True(game.Shows("\"Study time: 01 h:02 m:05 s\""));
	}

	[Fact]
	public void KanaTabOnlyInEditionTwoAndEscapeQuits()
	{
		using (Game game = new Game(Game.NewFolder(), "0"))
		{
			Assert.True(game.Shows("\"tab3\""));
			Assert.False(game.Shows("\"tab2\""));
		}

		using Game kana = new Game(Game.NewFolder(), "2");
		kana.Click("tab2");
		Assert.True(kana.Shows("Texture \"kana\""));
		Assert.True(kana.Shows("Play Sound/tab"));
		Assert.True(kana.Shows("AdMob banner SmartBannerPortrait"));
		Assert.False(kana.Shows("lesson_rect"));
		kana.Type("escape");
		// Quit sets quitRequested, so the host loop ends and the process exits.
		Assert.True(kana.Shows("Quit"));
		Assert.True(kana.Exited);
	}

	[Fact]
	public void NewTabAddsALessonOnlyOnYesAndTheDialogBlocksTheScreenBehind()
	{
		string folder = Game.NewFolder();
		using (Game game = new Game(folder))
		{
			game.Click("lesson_rect", 0);
			// The dialog from the first click disables the New tab's buttons, so this click is
			// ignored and the question still names Lesson 1.
			game.Click("lesson_rect", 1);
			Assert.True(game.Shows("\"Do you want to add Lesson 1 for Free?\""));
			game.Click("NO");
			Assert.False(game.Shows("Window"));
			Assert.True(game.Shows("\"Lesson 1\""));
			game.AddLesson(0);
			Assert.False(game.Shows("\"Lesson 1\""));
		}

		using Game again = new Game(folder);
		again.Click("tab1");
		Assert.True(again.Shows("\"Lesson 1\""));
		// Ownership was saved in the shared folder, so one lesson is listed after the restart.
		Assert.Equal(1, again.Count("lesson_rect"));
	}

	[Fact]
	public void NewTabPageComesBackInsideTheCountWhenTheLastPageEmpties()
	{
		using Game game = new Game(Game.NewFolder());
		game.Click("right_btn");
		game.Click("right_btn");
		Assert.True(game.Shows("\"3/3\""));
		game.AddLesson(0);
		// Two lessons leave page 3: the count falls to two pages and the page clamps to the last
		// one.
		game.AddLesson(0);
		Assert.True(game.Shows("\"2/2\""));
		Assert.True(game.Shows("\"Lesson 10\""));
	}

	[Fact]
	public void LessonShowsItsWordsAndExitGoesBackToLessons()
	{
		using Game game = new Game(Game.NewFolder());
		game.AddLesson(0);
		game.StartLesson(0);
		Assert.True(game.Shows("Texture \"Picture/0/1\""));
		Assert.True(game.Shows("Label \"Dog\""));
		game.Click("right_btn");
		Assert.True(game.Shows("Texture \"Picture/0/2\""));
		Assert.True(game.Shows("Label \"Cat\""));
		game.Click("Exit");
		game.Click("YES");
		Assert.True(game.Shows("Toggle \"tab1\" 170 110 150 60 on"));
		Assert.True(game.Shows("\"Lesson 1\""));
	}

	[Fact]
	public void TestGivesStarsKeepsTheBestAndLevelsUp()
	{
		string folder = Game.NewFolder();
		using (Game game = new Game(folder))
		{
			game.AddLesson(0);
			game.StartLesson(0);
			game.TakeTest(6);
			Assert.True(game.Shows("\"You got 5 stars!\\nDo you want to rate this app?\""));
			// Declining ends the rate question, as the next result asks nothing.
			game.Click("NO");
			game.TakeTest(3);
			Assert.True(game.Shows("\"You got 3 stars!\""));
			game.Click("OK");
			Assert.True(game.Shows("Label \"Dog\""));
		}

		using Game again = new Game(folder);
		again.Click("tab1");
		// Best stays 5 after the worse second test.
		Assert.Equal(5, again.Count("\"star_on\""));
		again.Click("tab3");
		Assert.True(again.Shows("\"Level: 2\""));
		// Eight stars in all from empty prefs end at level 2 with 20 left over.
		Assert.True(again.Shows("\"Experience: 20/100\""));
	}

	[Fact]
	public void RateYesOpensTheEditionsAndroidLinkAndIsNotAskedAgain()
	{
		string folder = Game.NewFolder();
		using (Game game = new Game(folder, "1"))
		{
			game.AddLesson(0);
			game.StartLesson(0);
			game.TakeTest(6);
			game.Click("YES");
			Assert.True(game.Shows("OpenURL market://details?id=com.calratro.learnenglish"));
		}

		using Game again = new Game(folder, "1");
		again.StartLesson(0);
		again.TakeTest(6);
		Assert.True(again.Shows("Button \"OK\""));
	}

	[Fact]
	public void OnIPhoneTheTestReportsTheLevelAndTheLeaderboardShowsIt()
	{
		using Game game = new Game(Game.NewFolder(), "2", "IPhonePlayer");
		game.AddLesson(0);
		game.StartLesson(0);
		game.TakeTest(6);
		game.Click("YES");
		Assert.True(game.Shows("OpenURL https://userpub.itunes.apple.com/WebObjects/MZUserPublishing.woa/wa/addUserReview?id=APP_STORE_ID_3"));
		game.Click("Exit");
		game.Click("YES");
		game.Click("tab3");
		game.Click("Leaderboard");
		// The one score reported is level 1, the local user's.
		Assert.True(game.Shows("Received 1 scores local: 1"));
	}

	[Fact]
	public void SecsToTimeShowsHoursOnlyWhenThereAreAnyAndPadsBelowTen()
	{
		Assert.Equal("01 m:05 s", Com_Func.SecsToTime(65));
		// 39609 is 11 * 3600 + 9, so minutes show as 00 when hours are present; 65 has no hours.
		Assert.Equal("11 h:00 m:09 s", Com_Func.SecsToTime(39609));
	}
}
