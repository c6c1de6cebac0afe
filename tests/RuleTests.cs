/*
 * Checks one rule per test, each test on its own Game: an empty name is refused and nothing is
 * saved, the gate mistake rejoins the story, the last choice's game over gives its own hint and
 * GoState, and the glossary stays off outside the story. Each test reaches its point by the same
 * taps and helpers that JobTests uses.
 */
using Xunit;
using Id = azami1986.Resource.Id;

namespace azami1986.Tests
{
    // The rules that the jobs rest on, beyond the path that each job's own test takes.
    public class RuleTests
    {
        [Fact]
        public void EmptyName_IsRefused()
        {
            using var game = new Game();
            game.Type("");
            game.Tap(Id.button1);
            Assert.True(game.Shown(Id.frmTitle));
            Assert.False(game.Shown(Id.frmPrologue));
            // Saved passes null as the default, so null means the Namae key was never written.
            Assert.Null(game.Saved("Namae"));
        }

        [Fact]
        public void GateMistake_RejoinsTheCoinBranchAt608()
        {
            using var game = new Game();
            game.ToSceneOne();
            game.ToChoice(44);
            game.Tap(Id.btnMain1);
            // At scene 44, btnMain1 and then four taps reach the gate mistake, and one more tap
            // lands back on the coin branch's text.
            game.Tap(Id.btnMain2, 4);
            Assert.StartsWith("いてっ!! また扉が閉まっちゃった", game.Text(Id.txtAzamiMain));
            game.Tap(Id.btnMain2);
            Assert.StartsWith("…とまぁ、そんなこんなで", game.Text(Id.txtAzamiMain));
        }

        [Fact]
        public void LastChoiceGameOver_GivesItsHintAndSavesKind1()
        {
            using var game = new Game();
            game.ToSceneOne();
            game.ToChoice(72);
            // From scene 72, the first of these taps makes the wrong choice and the other 22 run
            // on to the game over.
            game.Tap(Id.btnMain2, 23);
            Assert.True(game.Shown(Id.frmGameOver));
            Assert.StartsWith("あなたが選択を誤ったのは、\nいちばん最後の選択肢です。", game.Text(Id.txtEndMes));
            Assert.Equal("1", game.Saved("GoState"));
        }

        // Where the glossary is on, a tap on the story text shows it at once and starts the fade.
        [Fact]
        public void Glossary_IsOffOnTitleAndPrologueAndFromScene114()
        {
            using var game = new Game();
            // The whole layout is inflated at launch, so FindViewById finds the story text even on
            // the title, and a tap on it there must not show the glossary.
            game.Tap(Id.txtAzamiMain);
            Assert.False(game.Shown(Id.frmMain1));
            game.Tap(Id.button1);
            game.Tap(Id.txtAzamiMain);
            Assert.False(game.Shown(Id.frmMain1));
            game.Tap(Id.btnTsugiHe, 8);
            game.Activity.Episode(114);
            game.Tap(Id.txtAzamiMain);
            // With the glossary off no fade starts, so after 300 ms the story frame must still be
            // fully opaque.
            System.Threading.Thread.Sleep(300);
            Assert.Equal(1.0f, game.Activity.FindViewById<Android.Views.View>(Id.frmMain2).Alpha);
        }
    }
}
