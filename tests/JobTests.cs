/*
 * Drives the game the way a player does, with one fresh Game per test held by using var, so
 * Dispose restores the console and deletes the data folder when the test ends. Taps go through
 * Game's helpers. Each test then checks view text, visibility and image ids, values read back from
 * the preferences file, and the console lines that the media and toast stubs print. Fades that run
 * on a real timer are awaited with Within3s, while the credits are stepped by hand inside
 * RunOnUiThread.
 */
using System;
using System.Text.RegularExpressions;
using Android.Views;
using Xunit;
using Id = azami1986.Resource.Id;

namespace azami1986.Tests
{
    // One test for each job of the game, driven by taps as a player drives it.
    public class JobTests
    {
        [Fact]
        public void Launch_ShowsTitleWithDefaultName()
        {
            using var game = new Game();
            Assert.True(game.Shown(Id.frmTitle));
            // The data folder is fresh, so this is the name shown while none has been saved.
            Assert.Equal("アキヒト", game.Text(Id.txtYourName));
            Assert.False(game.Shown(Id.frmPrologue));
            Assert.False(game.Shown(Id.frmMain2));
            // The media stub prints this line when Start is called with Looping off, so the title
            // music must be set to play once.
            Assert.Contains("♪ azamiop: start, once", game.Output);
            // Only PerformCreate has run by now, so the flag must already be set during OnCreate.
            Assert.True(game.Activity.Window.Attributes.Flags.HasFlag(WindowManagerFlags.KeepScreenOn));
        }

        [Fact]
        public void Start_SavesNameAndGreetsPlayer()
        {
            using var game = new Game();
            game.Type("テスト");
            game.Tap(Id.button1);
            // Saved reads a new preferences object from the XML file, so this checks that the name
            // was committed to disk and not only held in memory.
            Assert.Equal("テスト", game.Saved("Namae"));
            // The media stub prints the left volume with the invariant culture, so 0.4f reads 0.4
            // in any culture.
            Assert.Contains("♪ azamiop: volume 0.4", game.Output);
            Assert.False(game.Shown(Id.frmTitle));
            Assert.StartsWith("テストさん、", game.Text(Id.txtPrologue));
        }

        [Fact]
        public void Prologue_EightPagesThenSceneOne()
        {
            using var game = new Game();
            game.Tap(Id.button1);
            game.Tap(Id.btnTsugiHe);
            // After one tap the text counts back from the clock's year: a clock year Y must give Y
            // − 1986.
            Assert.Contains($"今から{DateTime.Now.Year - 1986}年前", game.Text(Id.txtPrologue));
            game.Tap(Id.btnTsugiHe, 6);
            Assert.Contains($"{DateTime.Now.Year}年のアキヒトさん", game.Text(Id.txtPrologue));
            // The eighth tap leaves the prologue, since button1 showed page one and each tap
            // turned one page.
            game.Tap(Id.btnTsugiHe);
            Assert.False(game.Shown(Id.frmPrologue));
            Assert.True(game.Shown(Id.frmMain2));
            Assert.StartsWith("ボクはアキヒト。", game.Text(Id.txtAzamiMain));
            // The image is compared by its Resource.Drawable id, because the ImageView stub keeps
            // only the id passed to SetImageResource.
            Assert.Equal(Resource.Drawable.aki1, game.Image(Id.imgAzamiMain));
            Assert.Contains("♪ azamibgm01: start, looping", game.Output);
        }

        [Fact]
        public void Skip_OnlyAfterSavedRunAndJumpsToSceneOne()
        {
            using var game = new Game();
            game.Tap(Id.button1);
            // On a first run, before anything is saved, the skip button stays hidden.
            Assert.False(game.Shown(Id.btnSkp));
            game.Tap(Id.btnTsugiHe, 8);
            game.ToFirstGameOver();
            // btnEnd on the game-over screen returns to the title, so button1 now starts a second
            // run with a saved run behind it.
            game.Tap(Id.btnEnd);
            game.Tap(Id.button1);
            Assert.True(game.Shown(Id.btnSkp));
            game.Tap(Id.btnSkp);
            Assert.False(game.Shown(Id.frmPrologue));
            Assert.StartsWith("ボクはアキヒト。", game.Text(Id.txtAzamiMain));
        }

        [Fact]
        public void Hint_ToastOnlyWhileNothingSaved()
        {
            using var game = new Game();
            game.ToSceneOne();
            // Output gathers every console line since the Game began, so Single counts exactly one
            // hint toast over the whole test.
            Assert.Single(Regex.Matches(game.Output, @"\(toast\) この画面で文章をタップ"));
            game.ToFirstGameOver();
            game.Tap(Id.btnEnd);
            game.ToSceneOne();
            // There is still one toast in all: the second pass, made after a run was saved, shows
            // no hint.
            Assert.Single(Regex.Matches(game.Output, @"\(toast\)"));
        }

        [Fact]
        public void Story_NextShowsSceneTextImageMusicAndGlossary()
        {
            using var game = new Game();
            game.ToSceneOne();
            game.Tap(Id.btnMain2);
            Assert.StartsWith("こうやって外を見ていると", game.Text(Id.txtAzamiMain));
            Assert.Equal("つぎへ", game.Text(Id.btnMain2));
            // Scene two is not a choice, so btnMain2 reads つぎへ, and the scene has no glossary
            // entry of its own.
            Assert.Equal("(このシーンには用語解説はありません。)", game.Text(Id.txtAzamiPediaKaisetu));
            game.Tap(Id.btnMain2);
            Assert.Equal(Resource.Drawable.aza1S, game.Image(Id.imgAzamiMain));
            // These two taps reach the choice at scene 5 (1 + 1 + 2 taps from scene 1, as in
            // ToChoice(5)), and btnMain1 then takes its first choice.
            game.Tap(Id.btnMain2, 2);
            game.Tap(Id.btnMain1);
            game.Tap(Id.btnMain2, 8);
            Assert.Equal("謎の声：「なんじゃ、そんなことでいいのか。」", game.Text(Id.txtAzamiMain));
            Assert.Equal("1986年にまつわるトリビア", game.Text(Id.txtAzamiPediaTitle));
            // Replace drops the \r that WriteLine adds where the newline is \r\n, so EndsWith
            // checks that the music's start and then its volume change are the last two lines
            // printed.
            Assert.EndsWith("♪ azamibgm03: start, looping\n♪ azamibgm03: volume 0.7\n", game.Output.Replace("\r", ""));
        }

        // Each choice scene shows both choices; each button leads where the choice table says.
        [Theory]
        [InlineData(5, Id.btnMain1, "おっ、ちょうど始まる時間だ")]
        [InlineData(5, Id.btnMain2, "もう少しだけ。")]
        [InlineData(41, Id.btnMain1, "500円玉を機械に入れて")]
        [InlineData(41, Id.btnMain2, "…何気なく100円玉つかっちゃった")]
        [InlineData(44, Id.btnMain1, "切符を財布に入れて")]
        [InlineData(44, Id.btnMain2, "あれっ。よく見れば")]
        [InlineData(72, Id.btnMain1, "よし!決めた!!")]
        [InlineData(72, Id.btnMain2, "よそ見をしてる場合じゃない")]
        public void Choose_EachButtonLeadsWhereTheChoiceSays(int scene, int button, string next)
        {
            using var game = new Game();
            game.ToSceneOne();
            // Past scene 5, ToChoice takes btnMain1 there, so each later case reaches its scene
            // along the same path.
            game.ToChoice(scene);
            Assert.True(game.Shown(Id.btnMain1));
            // At a choice, btnMain2 carries the second choice's label instead of つぎへ.
            Assert.NotEqual("つぎへ", game.Text(Id.btnMain2));
            game.Tap(button);
            Assert.StartsWith(next, game.Text(Id.txtAzamiMain));
            // After either choice, the story goes back to a single next button.
            Assert.False(game.Shown(Id.btnMain1));
        }

        [Fact]
        public void Glossary_FadesStoryOutAndBackIn()
        {
            using var game = new Game();
            game.ToSceneOne();
            game.ToChoice(5);
            // A tap on the story text opens the glossary. Its frame is shown at once, but the
            // story frame hides only when the timed fade ends, so that change is polled.
            game.Tap(Id.txtAzamiMain);
            Assert.True(game.Shown(Id.frmMain1));
            Assert.True(Game.Within3s(() => !game.Shown(Id.frmMain2)));
            Assert.Equal("夕焼けニャンニャン", game.Text(Id.txtAzamiPediaTitle));
            game.Tap(Id.txtAzamiPediaKaisetu);
            // A tap on the glossary text runs the fade the other way.
            Assert.True(Game.Within3s(() => !game.Shown(Id.frmMain1)));
            Assert.True(game.Shown(Id.frmMain2));
            // Exact equality with 1.0f requires the fade back in to end fully opaque, not just
            // close to it.
            Assert.Equal(1.0f, game.Activity.FindViewById<View>(Id.frmMain2).Alpha);
        }

        [Fact]
        public void GameOver_WrongChoiceEndsAndBackReturnsToTitle()
        {
            using var game = new Game();
            game.Type("ミサキ");
            game.ToSceneOne();
            game.ToFirstGameOver();
            Assert.True(game.Shown(Id.frmGameOver));
            Assert.Equal("残念!ぜひもういちどトライしてください。", game.Text(Id.txtEndMes));
            // A game over at the first wrong choice saves GoState as the string 0, read back here
            // from the file.
            Assert.Equal("0", game.Saved("GoState"));
            game.Tap(Id.btnEnd);
            Assert.False(game.Shown(Id.frmGameOver));
            Assert.True(game.Shown(Id.frmTitle));
            // The name typed before the run is still in the field on the way back.
            Assert.Equal("ミサキ", game.Text(Id.txtYourName));
        }

        // The credits are stepped the way the timer steps them, on the activity's UI thread.
        [Fact]
        public void Ending_SavesAndRollsCreditsBackToTitle()
        {
            using var game = new Game();
            game.ToSceneOne();
            // RunOnUiThread holds the activity's lock while the whole body runs. Any action that
            // another thread hands to it waits meanwhile, so only the calls made here change the
            // screen.
            game.Activity.RunOnUiThread(() =>
            {
                // Episode is called directly with 115 to jump to the ending without tapping
                // through the story.
                game.Activity.Episode(115);
                Assert.Equal("100", game.Saved("GoState"));
                Assert.True(game.Shown(Id.frmEnding));
                Assert.Contains("♪ azamied: start, once", game.Output);
                // The first nine ticks leave the ending image unset (id 0). The tenth tick sets
                // aza1S and the first credit text.
                for (var tick = 1; tick < 10; tick++) game.Activity.EndRoll();
                Assert.Equal(0, game.Image(Id.grpEnding));
                game.Activity.EndRoll();
                Assert.Equal(Resource.Drawable.aza1S, game.Image(Id.grpEnding));
                Assert.Equal("\nプログラム\n\nミドリ工房 佐藤氏", game.Text(Id.txtEnding));
                // The ticks from 11 to 150 make 150 in all and leave the ending shown. The 151st
                // tick ends the credits and returns to the title.
                for (var tick = 11; tick <= 150; tick++) game.Activity.EndRoll();
                Assert.True(game.Shown(Id.frmEnding));
                game.Activity.EndRoll();
                Assert.False(game.Shown(Id.frmEnding));
                Assert.True(game.Shown(Id.frmTitle));
            });
        }

        [Fact]
        public void Relaunch_RemembersNameAndSavedRun()
        {
            using var game = new Game();
            game.Type("ユウキ");
            game.ToSceneOne();
            game.ToFirstGameOver();
            // Launch destroys the activity and creates a new one with the same data folder, so
            // only what was written to the preferences file carries over.
            game.Launch();
            Assert.Equal("ユウキ", game.Text(Id.txtYourName));
            game.Tap(Id.button1);
            Assert.True(game.Shown(Id.btnSkp));
            game.Tap(Id.btnSkp);
            // The one toast is the hint from the first run; skipping on a run with a saved record
            // adds none.
            Assert.Single(Regex.Matches(game.Output, @"\(toast\)"));
        }

        [Fact]
        public void Back_StopsMusicAndFinishes()
        {
            using var game = new Game();
            game.ToSceneOne();
            game.Activity.OnBackPressed();
            // TrimEnd drops the final line break, so the last line printed must be the stop of
            // scene one's music.
            Assert.EndsWith("♪ azamibgm01: stop", game.Output.TrimEnd());
            Assert.True(game.Activity.IsFinishing);
        }
    }
}
