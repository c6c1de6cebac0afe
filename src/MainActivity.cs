/*
 * Runs a portrait, single-activity visual novel: a title page takes a player name, eight prologue
 * pages follow, and then a long switch of numbered scenes advances on button taps. Four scene
 * numbers offer a two-way choice that jumps into a separate numbered branch. The scene number EpNo
 * is the shared cursor: the two button handlers compute the next number and call Episode, which
 * fills in the text, picture, music and glossary entry for that number. One System.Timers.Timer
 * drives both the cross-fade between the story view and the glossary view and the credit roll;
 * timermode switches between them, and each tick is moved onto the UI thread. The player's name
 * and a progress marker, GoState, are kept in shared preferences, and that marker decides whether
 * the prologue can be skipped and whether the first-scene hint appears.
 */
using System;
using System.Linq;
using System.Text;
using System.Timers;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Media;
using Android.Graphics;
using Xamarin.Essentials;

namespace azami1986
{
    /// <summary>
    /// ScreenOrientation locks the activity to portrait, and listing Orientation in
    /// ConfigurationChanges tells Android not to recreate the activity for an orientation change,
    /// so the scene number, timer and player held in fields below survive it.
    /// </summary>
    [Activity(Label = "@string/app_name", Theme = "@style/AppTheme", MainLauncher = true, Icon = "@drawable/azamiicon", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        /// <summary>
        /// Index of the prologue page that MesPrint shows. Each start resets it to 0, and the next
        /// button increments it; pages 0 to 7 are text and page 8 hands over to the scenes.
        /// </summary>
        private int SC;
        string PlayerName = "タンソ君";
        /// <summary>
        /// Progress marker, persisted under the key "GoState". "-1" means no run has ended yet, "0"
        /// or "1" records which game-over message was shown last, and "100" is written when the
        /// good ending is reached. Any value other than "-1" shows the skip button and suppresses
        /// the first-scene hint.
        /// </summary>
        string GoState="-1";
        /// <summary>
        /// Scene number passed to Episode. The main story uses 1 to 116; the branches use the 500,
        /// 600, 700 and 800 ranges and are entered only through the choice handlers or the
        /// reassignment in scene 704.
        /// </summary>
        int EpNo = 1;
        /// <summary>
        /// Number of 500 ms ticks since the credit roll started; EndRoll ties each credit card to
        /// one count.
        /// </summary>
        int EndCount;
        /// <summary>
        /// Selects what timer_Tick does: 0 fades the story view out, 1 fades it back in and 2
        /// advances the credit roll. Any other value (10 at start, 50 after a fade finishes) makes
        /// a tick do nothing.
        /// </summary>
        byte timermode = 10;
        /// <summary>
        /// Current alpha of the story view during a fade, stepped by 0.1 per tick between 1.0
        /// (opaque) and 0.0.
        /// </summary>
        float Akarusa = 1.0f;
        /// <summary>
        /// Gate for the glossary fade. It is set true in scene 1 and cleared in scene 114 and on
        /// the title, so taps on the text do nothing outside the story.
        /// </summary>
        bool AzamipediaEnabled;
        Random rn = new Random();
        System.Timers.Timer timer;
        /// <summary>
        /// Resource id of the last track passed to Play or PlayLoop.
        /// </summary>
        int NowPlaying = Resource.Raw.azamiop;
        /// <summary>
        /// The single media player the activity holds. Play and PlayLoop release it before creating
        /// the next one. StartPageShow first creates it during OnCreate, and the handlers that call
        /// mp.Stop rely on that.
        /// </summary>
        MediaPlayer mp; 
        /// <summary>
        /// View references are looked up once in OnCreate and then reused by every handler.
        /// </summary>
        LinearLayout AzamiMainScreen;
        LinearLayout AzamiPediaScreen;
        RelativeLayout TitleScreen;
        LinearLayout PrologueScreen;
        RelativeLayout frmGameOver;
        LinearLayout frmEnding;
        Button button1;
        Button btnSkp;
        Button btnTsugiHe;
        Button btnMain1;
        Button btnMain2;
        Button btnEnd;
        EditText txtYourName;
        TextView txtPrologue;
        TextView txtAzamiMain;
        TextView txtEnding;
        TextView txtAzamiPediaTitle;
        TextView txtAzamiPediaKaisetu;
        TextView txtEndMes;
        ImageView imgAzamiMain;
        ImageView grpEnding;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Platform.Init lets Xamarin.Essentials work with this activity; it pairs with the
            // permission forwarding at the end of the class.
            Platform.Init(this, savedInstanceState);
            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.activity_main);

            // The timer is enabled at once with the initial timermode of 10, so its 50 ms ticks
            // arrive from the start but match no case in timer_Tick until a fade or the ending
            // sets a real mode. AutoReset keeps it repeating until a handler calls Stop.
            timer = new System.Timers.Timer();
            timer.Enabled = true;
            timer.AutoReset = true;
            timer.Interval = 50;
            timer.Elapsed += timer_Tick;

            //常時ON
            Window.SetFlags(Android.Views.WindowManagerFlags.KeepScreenOn, Android.Views.WindowManagerFlags.KeepScreenOn);
            // AzamiMainScreen is the story layout that the timer fades. AzamiPediaScreen is the
            // glossary layout, shown while the story is faded out.
            AzamiMainScreen = FindViewById<LinearLayout>(Resource.Id.frmMain2);
            AzamiPediaScreen = FindViewById<LinearLayout>(Resource.Id.frmMain1);
            TitleScreen = FindViewById<RelativeLayout>(Resource.Id.frmTitle);
            PrologueScreen = FindViewById<LinearLayout>(Resource.Id.frmPrologue);
            frmGameOver = FindViewById<RelativeLayout>(Resource.Id.frmGameOver);
            frmEnding = FindViewById<LinearLayout>(Resource.Id.frmEnding);
            this.txtYourName = FindViewById<EditText>(Resource.Id.txtYourName);
            this.button1 = FindViewById<Button>(Resource.Id.button1);
            // Each handler is wired through a lambda that discards the sender and event arguments.
            // The handlers therefore take no parameters and can also be called directly, as
            // EndRoll does with btnEnd_Click.
            this.button1.Click += (b, e) => { this.startbutton_Click(); };
            this.btnSkp = FindViewById<Button>(Resource.Id.btnSkp);
            this.btnSkp.Click += (b, e) => { this.SkipBtnClick(); };
            this.btnTsugiHe = FindViewById<Button>(Resource.Id.btnTsugiHe);
            this.btnTsugiHe.Click += (b, e) => { this.btnTsugihe_Click(); };
            this.txtPrologue = FindViewById<TextView>(Resource.Id.txtPrologue);
            this.btnMain1 = FindViewById<Button>(Resource.Id.btnMain1);
            this.btnMain2 = FindViewById<Button>(Resource.Id.btnMain2);
            this.btnMain1.Click += (b, e) => { this.btnMain1_Click(); };
            this.btnMain2.Click += (b, e) => { this.btnMain2_Click(); };
            this.btnEnd = FindViewById<Button>(Resource.Id.btnEnd);
            this.btnEnd.Click += (b, e) => { this.btnEnd_Click(); };
            this.txtAzamiMain = FindViewById<TextView>(Resource.Id.txtAzamiMain);
            this.imgAzamiMain = FindViewById<ImageView>(Resource.Id.imgAzamiMain);
            this.txtAzamiPediaKaisetu = FindViewById<TextView>(Resource.Id.txtAzamiPediaKaisetu);
            this.txtAzamiPediaTitle = FindViewById<TextView>(Resource.Id.txtAzamiPediaTitle);
            this.txtEnding = FindViewById<TextView>(Resource.Id.txtEnding);
            this.txtEndMes = FindViewById<TextView>(Resource.Id.txtEndMes);
            // A single tap on the story text starts the fade to the glossary, and a tap on the
            // glossary explanation fades the story back. Both taps are ignored while
            // AzamipediaEnabled is false.
            this.txtAzamiMain.Click += (b, e) => { FadeoutMain(); };
            this.txtAzamiPediaKaisetu.Click += (b, e) => { FadeinMain(); };
            grpEnding = FindViewById<ImageView>(Resource.Id.grpEnding);
            // Shows the title page at once. This also creates the first MediaPlayer, which
            // startbutton_Click and OnBackPressed expect to exist.
            StartPageShow();

        }
        /// <summary>
        /// Returns to the title state; it is called at start-up, from the close button of the
        /// game-over and ending overlays, and from scene 116. It re-reads the saved name and
        /// GoState each time, so a run that just ended shows on the title. It does not hide the
        /// game-over and ending overlays, so callers coming from them hide them first.
        /// </summary>
        public void StartPageShow()
        {
            // Plays the opening track once, not looped. It keeps playing through the prologue at
            // the lower volume set in startbutton_Click until prologue page 8 stops it.
            Play(Resource.Raw.azamiop);
            // The private preferences file "AZAMI" holds two strings: the player name under
            // "Namae" and the progress marker under "GoState". Both are read here and written
            // elsewhere with Commit.
            ISharedPreferences data = GetSharedPreferences("AZAMI",FileCreationMode.Private);
            // The saved name goes back into the input box; the default is used until a name has
            // been committed.
            string Nn = data.GetString("Namae", "アキヒト");
            GoState = data.GetString("GoState","-1");
            //---タイトル表示のみ---
            PrologueScreen.Visibility = ViewStates.Invisible;
            AzamiPediaScreen.Visibility = ViewStates.Invisible;
            AzamiMainScreen.Visibility = ViewStates.Invisible;
            TitleScreen.Visibility = ViewStates.Visible;
            txtYourName.Text = Nn;
            AzamipediaEnabled = false;
        }
        /// <summary>
        /// Begins a run: it checks and saves the name, switches from the title to the prologue and
        /// shows the first page.
        /// </summary>
        private void startbutton_Click()
        {
            
            // An empty name is rejected with no message, and the title stays as it is.
            if (txtYourName.Text.Length < 1) return;//入力無しでGO、は受け付けないことにしました。
            ISharedPreferences data = GetSharedPreferences("AZAMI", FileCreationMode.Private);
            ISharedPreferencesEditor edit = data.Edit();
            edit.PutString("Namae", txtYourName.Text);
            // Commit writes synchronously, so the name is stored before the prologue appears, and
            // the next StartPageShow reads it back as the default.
            edit.Commit();
            PlayerName = txtYourName.Text;
            // Lowers the opening track, still playing, to 0.4 for the prologue; Play set it to
            // 0.7.
            mp.SetVolume(0.4f, 0.4f);
            TitleScreen.Visibility = ViewStates.Invisible;

            PrologueScreen.Visibility = ViewStates.Visible;
            //GoStateが"-1"の場合は最初からなのでボタン表示を行わないようにしました。
            if (GoState !="-1") btnSkp.Visibility = ViewStates.Visible;
            // EpNo is reset to 1 here, so every run, including one entered through the skip
            // button, starts from the first scene.
            SC = 0;
            EpNo = 1;
            MesPrint(SC);
        }
        /// <summary>
        /// Shows prologue page i. Pages 0 to 7 only replace the text, page 8 leaves the prologue
        /// and starts scene EpNo, and values above 8 match no case and change nothing.
        /// </summary>
        private void MesPrint(int i)
        {
            // S is the number of years from 1986 to the year on the device clock. Page 1 prints it
            // as the number of years ago, and page 7 prints S + 1986, which is the current year
            // again, next to S.
            int S = DateTime.Now.Year;
            S = S - 1986;
            switch (i)
            {
                // Pages 0 and 7 insert PlayerName into the text. startbutton_Click sets it from
                // the input box before page 0 is shown.
                case 0:
                    txtPrologue.Text = PlayerName + "さん、「あざみ1986」の世界へようこそ。\nさて、これから、このゲームを楽しんでいただくにあたって、いくつか" + PlayerName + "さんに「役作り」をしていただきます。";
                    break;
                case 1:
                    txtPrologue.Text = "このゲームのメイン舞台は、今から" + S.ToString() + "年前の1986年です。\nあなたは、この1986年の世界で、14歳の男の子になってもらいます。";
                    break;
                case 2:
                    txtPrologue.Text = "1986年当時の日本の首相は中曽根康弘。\n世界情勢は、ロシアがまだ「ソビエト連邦」と呼ばれていて、チェルノブイリ原子力発電所で放射能事故が起こり、またアメリカでは、打ち上げ直後のスペースシャトルが爆発して大事件になりました。";
                    break;
                case 3:
                    txtPrologue.Text = "ITに関しては、インターネットなどはもちろんまだ普及しておらず、「LAN」とか「パソコン通信」でさえ珍しかった時代です。\nパソコンの主流は「8ビットパソコン」で、日本の電気メーカー各社が独自の仕様でパソコンを売り競っていた時代です。\n秋葉原には、いろいろなメーカーの、いろいろなパソコンの、いろいろなソフトが所狭しと並んでいました。\nゲーム機はファミコンが人気を高めてきていて、「ドラクエ」が初めて発売されたのもこの年です。\nその当時、携帯電話なんかもちろんありません。カード式の公衆電話がようやく普及したころです。";
                    break;
                case 4:
                    txtPrologue.Text = "あなたの家は、いわゆる「東京近郊」。\n秋葉原へは、JR…いや、当時はまだJRは国営で、\"国鉄\"と呼ばれていました…を乗り継いで3、40分でいける場所に住んでいると考えてください。";
                    break;
                case 5:
                    txtPrologue.Text = "いいですか。あなたは1971年生まれの男の子。舞台は1986年で、現在14歳です。\nもうちょっと役作りをしてもらうと、あなたは「ごく普通の、なんの特徴もない」、言い換えれば、これと言ってモテそうでもない男の子です。\nあっ、そうそう。あなたは「マイコン少年」の部類に入っています。ちなみに「マイコン少年」とは、現在の「アキバ系」に近い部類の人たちです。";
                    break;
                case 6:
                    txtPrologue.Text = "ゲーム中に表示される、1986年当時の言葉には、きっとわかりにくいものもあるでしょう。そんなとき、画面をダブルタップしてみてください。すると、簡単な用語辞典が開きますので参考にしてみてください。";
                    break;
                case 7:
                    txtPrologue.Text = "あっ、そうそう。大事なことを言い忘れてました。このゲーム、いくつかトラップ(選択肢)が仕掛けてあります。主人公の" + PlayerName + "君に思いっきり感情移入して、間違った選択肢をクリックしないよう、がんばってください。\n\nさぁ、" + (S + 1986).ToString() + "年の" + PlayerName + "さん、ゲームをスタートします。" + S.ToString() + "年前へタイムスリップの準備はいいですか?\nそれでは「あざみ1986」をごゆっくりお楽しみください。";
                    break;
                case 8:
                    // Stops the opening track and draws scene EpNo, which is 1 on a normal start.
                    // It then swaps the prologue for the story and glossary layouts.
                    mp.Stop();
                    Episode(EpNo);
                    AzamiMainScreen.Visibility = ViewStates.Visible;
                    AzamiPediaScreen.Visibility = ViewStates.Visible;
                    PrologueScreen.Visibility = ViewStates.Invisible;
                    break;
            }
        }
        /// <summary>
        /// Advances one prologue page per tap.
        /// </summary>
        private void btnTsugihe_Click()
        {
            SC += 1;
            MesPrint(SC);
        }
        /// <summary>
        /// Goes straight to page 8, which enters the scenes at EpNo; startbutton_Click has already
        /// set EpNo to 1.
        /// </summary>
        private void SkipBtnClick()
        {
            MesPrint(8);
        }
        /// <summary>
        /// Single-button scene. It hides the first button entirely (Gone, so the button takes no
        /// space) and labels the second one "つぎへ". btnMain2_Click tests that label to tell a plain
        /// step from a choice, so every non-choice scene must set it. The picture stays as the
        /// previous scene left it.
        /// </summary>
        public void SceneSet(string MS)
        {
            btnMain1.Visibility = ViewStates.Gone;
            btnMain2.Visibility = ViewStates.Visible;
            btnMain2.Text = "つぎへ";
            txtAzamiMain.Text = MS;
        }
        /// <summary>
        /// Two-choice scene. It starts from the single-button state, then relabels both buttons
        /// with the two options and shows the first button again. The second option's label
        /// replaces "つぎへ", which is how btnMain2_Click knows to route through its choice switch.
        /// </summary>
        public void SceneSet(string MS, string BT1, string BT2)
        {
            SceneSet(MS);
            btnMain1.Text = BT1;
            btnMain2.Text = BT2;
            btnMain1.Visibility = ViewStates.Visible;
            btnMain2.Visibility = ViewStates.Visible;
        }
        /// <summary>
        /// Same as the text-only form but also replaces the picture. Scenes without an image
        /// argument keep the picture from the last scene that set one.
        /// </summary>
        public void SceneSet(int G, string MS)
        {
            imgAzamiMain.SetImageResource(G);
            SceneSet(MS);
        }

        /// <summary>
        /// Choice scene with a picture; the buttons end in the same state as with the three-string
        /// overload.
        /// </summary>
        public void SceneSet(int G, string MS, string BT1, string BT2)
        {
            SceneSet(MS);
            btnMain1.Text = BT1;
            btnMain2.Text = BT2;
            btnMain1.Visibility = ViewStates.Visible;
            btnMain2.Visibility = ViewStates.Visible;
            imgAzamiMain.SetImageResource(G);
        }

        /// <summary>
        /// Ending form: it writes the picture and text of the ending layout instead of the story
        /// layout. The bool is never read; it only gives this overload a signature distinct from
        /// SceneSet(int, string).
        /// </summary>
        public void SceneSet(int G, string MS, bool EndingScene)
        {
            grpEnding.SetImageResource(G);
            txtEnding.Text = MS;
        }

        /// <summary>
        /// Draws scene Epis. Most cases call one SceneSet overload and one APSet overload, and some
        /// also change the music; a few cases end the run instead. The button handlers own the
        /// advance, and only scene 704 changes EpNo here.
        /// </summary>
        public void Episode(int Epis)
        {
            switch (Epis)
            {
                case 1:
                    // PlayLoop releases whatever is playing and starts this track looped. It
                    // continues across later scenes until another Play, PlayLoop or mp.Stop.
                    PlayLoop(Resource.Raw.azamibgm01);
                    SceneSet(Resource.Drawable.aki1, "ボクは" + PlayerName + "。いま14歳。ごくごく、平凡な中学生。\n中学ではマイコン部にはいってるけど、今日の部活はもう終わって、家に帰ってきた。特にやることもないし、ヒマなので、家からぼ～っと、外の風景を見ているところだ。");
                    APSet("ここに用語が表示されます", "ここに、その用語の解説が表示されます。\n元の画面に戻るには、再度ここをタップします。");
                    // The tap hint appears only on a first run, while GoState is still "-1".
                    if (GoState =="-1") Toast.MakeText(this, "この画面で文章をタップをすると、用語解説のページが出てきます。いろいろな場面で試してみてください。", ToastLength.Long).Show();
                    // From here on, taps on the story text can open the glossary.
                    AzamipediaEnabled = true;
                    break;
                case 2:
                    SceneSet("こうやって外を見ていると、だいたいいつも、去年引っ越してきた、隣の家の女の子が出てきて遊んでいるんだけど、今日はいないなぁ。");
                    APSet(); break;
                case 3:
                    SceneSet(Resource.Drawable.aza1S, "これがその女の子。名前は「あざみ」ちゃんっていうそうだ。幼稚園に行っていて、3歳くらいかな…すごくかわいいんだ。"); APSet();
                    break;
                case 4:
                    SceneSet(Resource.Drawable.aki1, "いつもすごく元気で、見ていてあきない。\nあ、いや、勘違いしないでほしいんだけど、ベツにボクは、ちっちゃな女の子が好きなわけではなく、ただ、いつもの風景がないと、ちょっとさみしいな、と思っているだけなんだ。"); APSet();
                    break;
                case 5:
                    // First choice. The first button goes on to scene 6 through the default step
                    // of one. btnMain2_Click sends the second button from 5 to 500, the waiting
                    // branch that ends in a game over at 503.
                    SceneSet("むしろ、ボクは同じ年か、高校生くらいの…。高校生くらい!?、あっ!もうすぐ「夕焼けニャンニャン」が始まる時間じゃないか!!\nさて…どうしよう。", "家に入って 夕焼けニャンニャンを見る", "もうすこし あざみが出てくるのを待つ");
                    APSet("夕焼けニャンニャン", "1985年から2年半ほど続いた、フジテレビ系のバラエティ番組。夕方5時から1時間、高校生を中心としたアイドルユニット「おニャン子クラブ」、とんねるず、田代まさしなどがレギュラー出演していた。おニャン子クラブ人気は社会現象にもなった。");
                    break;
                case 6:
                    SceneSet(Resource.Drawable.mina, "おっ、ちょうど始まる時間だ!!\n…美奈代ちゃんは、いつ見てもかわいいなぁ。\nでも、ボクがホントに好きなのは、静香ちゃんなんだけど。"); APSet("美奈代ちゃん、静香ちゃん", "おニャン子クラブのメンバーで、それぞれ会員番号29の渡辺美奈代、会員番号37の工藤静香。\nそれぞれ当時は高校生だったが、現在は結婚をしている。工藤静香の夫は、ごぞんじキムタク。");
                    break;
                case 7:
                    SceneSet("今日はオカルト特集か。時々やるんだよな。なんか、おニャン子たち、とくにマミマミがいつも怖がらされるんだよね。\n…なになに、「はなみずきの伝説」…?\nはなみずきって、ウチの裏庭に生えてる木じゃん…"); APSet("マミマミ", "おニャン子クラブ会員番号16、高井麻巳子。\nおニャン子クラブ卒業後、おニャン子クラブのプロデューサーであった秋元康と結婚。その後、プロダクションの重役となり、AKB48などのデビューなどにも携わった。");
                    break;
                case 8:
                    SceneSet("「雨上がりの朝、はなみずきの木に右手をかざして願いをこめると、はなみずきの精が願いをかなえてくれる」という伝説だって。"); APSet("はなみずきの木", "どーでもいい情報ですが、我が家の庭にはなみずきの木があるのは実話です(笑)");
                    break;
                case 9:
                    SceneSet("雨上がり…って、よく見たら、外、雨が降ってきてる!!\n明日の朝、やってみるかな。\n…ハハハ。バカバカしい。"); APSet();
                    break;
                case 10:
                    SceneSet(Resource.Drawable.aki9, "…と、言っておきながら、朝起きて、まっさきに、はなみずきの前に来ちゃいました…"); APSet("はなみずきの木", "どーでもいい情報ですが、我が家の庭にはなみずきの木があるのは実話です(笑)");
                    break;
                case 11:
                    SceneSet("え～と、なんだっけ。右手をかざして、願いをこめるんだったな。"); APSet("1986年にまつわるトリビア", "しばらくこれといったものが無いので(笑)ここでトリビアタイム。\n1986年は、和暦で言うと昭和61年です。まさか、あと3年で平成なんていう時代が来るとは思っていなかったなぁ。");
                    break;
                case 12:
                    SceneSet("…あ。願い事、考えてなかった。なんにしようかな。うーん、うーん…"); APSet("1986年にまつわるトリビア", "しばらくこれといったものが無いので(笑)ここでトリビアタイム。\n1986年には、地球にハレー彗星が76年ぶりに接近しました。夜、みんなで空を見上げた思い出があるなぁ。");
                    break;
                case 13:
                    SceneSet("とりあえず、今、平凡な生活してるから…そうだ、未来の世界を見てみたいな。21世紀の秋葉原なんて、なんか面白そうだし。タイムスリップとかって、願いはかなうのかな。"); APSet("1986年にまつわるトリビア", "しばらくこれといったものが無いので(笑)ここでトリビアタイム。\n1986年生まれの有名人には、亀梨和也さん、北川景子さん、本田圭佑さん、石原さとみさんなどがいます。");
                    break;
                case 14:
                    PlayLoop(Resource.Raw.azamibgm03);
                    SceneSet("謎の声：「なんじゃ、そんなことでいいのか。」"); APSet("1986年にまつわるトリビア", "しばらくこれといったものが無いので(笑)ここでトリビアタイム。\n1986年、日本一になったプロ野球チームは西武ライオンズです。");
                    break;
                case 15:
                    SceneSet("だっ、…誰!?!?");APSet("1986年にまつわるトリビア", "しばらくこれといったものが無いので(笑)ここでトリビアタイム。\n1986年の大相撲は、横綱千代の富士関が5回も優勝しました。");
                    break;
                case 16:
                    SceneSet("謎の声：「はなみずきの精じゃよ。オマエが呼び出したんじゃないか。」"); APSet("1986年にまつわるトリビア", "どーーでもいい情報ですが、このゲームの作者はこの時、高校3年生でした。コンピュータクラブに所属していて、MSXでゲームばっかり作ってたなぁ。");
                    break;
                case 17:
                    SceneSet("うわっ!本当に出てきた!!こここ、こんにちは…"); APSet("1986年にまつわるトリビア", "1986年には、PC-9801のような16ビットパソコンが、msxのような8ビットパソコンの出荷台数を上回ったそうです。オフィスにパソコンが浸透し始めたころですね。");
                    break;
                case 18:
                    SceneSet("はなみずきの精：「もう一度聞くが、願い事はタイムスリップでよいのか。」"); APSet("タイムスリップ", "タイムスリップがテーマといえば思い出される映画、「バック・トゥ・ザ・フューチャー」は、この物語の前年1985年に封切。");
                    break;
                case 19:
                    SceneSet("…えーと、えーと、そうです。21世紀の秋葉原を見てみたいです。えーと…どれくらいがいいかな…そうだ、未来を描いた絵本に出てくる…今から30年後!…2016年の秋葉原を見てみたいです!!"); APSet("21世紀", "このころ、「21世紀」と言ったら漠然と「未来」を意味することが多かった。");
                    break;
                case 20:
                    SceneSet("はなみずきの精：「タイムスリップと瞬間移動、2つをかなえるわけにはいかん。場所の移動は自分でやりなさい。」"); APSet();
                    break;
                case 21:
                    SceneSet("…うわ、なんかケチ…まぁ、いつも財布は身に着けてるから、いいけど。"); APSet();
                    break;
                case 22:
                    SceneSet("はなみずきの精：「なんか言ったか?じゃぁ、よいな。2016年へタイムスリップさせるぞ。時間は6時間じゃ。それでは、行け～～!!!」"); APSet();
                    break;
                case 23:
                    // Leaves a silence between tracks: mp is stopped here and replaced by the
                    // PlayLoop in scene 25.
                    mp.Stop();
                    SceneSet("うわ～～～っ!!"); APSet();
                    break;
                case 24:
                    SceneSet(Resource.Drawable.aki1, "…。"); APSet();
                    break;
                case 25:
                    PlayLoop(Resource.Raw.azamibgm01);
                    SceneSet("…ん??ここは…家の前だ。周りの風景は変わってないけど、本当に21世紀なのか…?"); APSet("周りの風景は変わってない", "意外とそんなもんでした。");
                    break;
                case 26:
                    SceneSet("おばさんの声：「あざみ!あざみ!!」"); APSet();
                    break;
                case 27:
                    SceneSet("…えっ!?隣の家から、あざみちゃんを呼ぶ声が…ちょっと隣の家の様子を見てみるか…"); APSet();
                    break;
                case 28:
                    SceneSet(Resource.Drawable.aza4, "あざみ：「なぁに?お母さん!今から、出かけるのよ。」"); APSet();
                    break;
                case 29:
                    SceneSet("ウソ!?これがあの、あざみちゃん!?大人じゃん!!…ってことは…本当に21世紀なのか!!"); APSet();
                    break;
                case 30:
                    SceneSet("おばさん：「どこに行くの？どこかに行くんだったら、ついでにお墓参りに行ってきてくれない？」"); APSet();
                    break;
                case 31:
                    SceneSet("あざみ：「あっ、そうか、そんな季節だったわね。…いいわ。新しいスマホを見に、秋葉原に行こうと思ってたところだから、お墓近いし、お参りにも行ってくるね。」"); APSet();
                    break;
                case 32:
                    SceneSet("おばさん：「悪いわね、あざみ。本当はお母さん行きたいんだけど…大事なお客様が来るのよ。あとでお小遣い、あげるからね。」"); APSet();
                    break;
                case 33:
                    SceneSet("あざみ：「いいわよ、お母さん。私にとっても大事な人のお墓なんだし…。それに33にもなって、お小遣いをもらえないわ。安い給料でも、スマホくらい買い換えられるもん。ふふふ。じゃ、行ってきます!!」"); APSet();
                    break;
                case 34:
                    PlayLoop(Resource.Raw.azamibgm04);
                    SceneSet("あざみちゃん、秋葉原に行くって言ってたな!!なんとグッドタイミング!!ついていっちゃおう!!"); APSet();
                    break;
                case 35:
                    SceneSet(Resource.Drawable.aza5, "いやぁ。あざみちゃん、大きくなったなぁ…。\n33歳って言ってたよな。ボクの時代のあざみちゃんが3歳だから、30年後で33歳。確かにここは、21世紀のボクの街なんだ!!"); APSet();
                    break;
                case 36:
                    SceneSet("ところどころ、家が建て変わったりしてるけど、なんだか、ぜんぜんボクの時代と変わりないな…。駅までもちゃんと歩いていくんだ。なんか、21世紀なんだから、ひゅ～んと、空飛ぶスクーターかなんかに乗っていくと思ってたのに。"); APSet("ひゅ～んと空飛ぶスクーター", "セグウェイ(開発当時はジンジャーと呼ばれていた)は、発表前にはその性能が極秘とされていたため、「空飛ぶ乗り物」と噂されたことがあった。");
                    break;
                case 37:
                    SceneSet("あざみちゃんも、すれちがう人も、ボクの時代とあんまり変わらないなぁ。誰だい、21世紀にはみんな銀色の服を着て、なんか耳からアンテナとかはやして、テレパシーみたいなの使うとか言ってた人は…"); APSet();
                    break;
                case 38:
                    SceneSet("あっ!でも、すれちがう人のうち、何人かはトランシーバーみたいなものを耳に当てたり、手に持ってそれを操作したりしてるぞ!?あれはいったいなんだろう。なんかのリモコンかな。"); APSet("トランシーバーみたいなもの", "想像つくと思うけど、携帯電話のこと。\n1986年当時、携帯電話は存在していたものの、受信機は大きめなハンドバックくらいの大きさで、黒電話の受話器と同じものがカールコードで伸びているような代物だった。\nそれを肩からかけて持ち歩くか、自動車に備え付けて使っていた。当然、一般家庭にはほとんど普及していなかった。");
                    break;
                case 39:
                    SceneSet(Resource.Drawable.aza6, "駅に着いたぞ。あっ!!改札が自動改札になってる!!なんか、自動販売機もかっこいいぞ!!"); APSet("自動改札", "1986年当時、東京近辺のJR(当時は「国鉄」)駅は、武蔵野線と京葉線が全駅自動改札だった以外、ほとんどは駅員さんが切符にはさみを入れていた。");
                    break;
                case 40:
                    SceneSet("あっ…あれっ!?あざみちゃん、すっと中に入っちゃったぞ。定期券でももってるのかな。切符!切符買わなきゃ!!…え～と、秋葉原まで…おっ!?意外と安いぞ!!半世紀以上たっても、あまり値上がりしてないんだ!"); APSet("意外と安い", "1986年当時、JR(当時は「国鉄」)の初乗り運賃は、120円。ちなみに消費税は0%(まだなかった)。");
                    break;
                case 41:
                    // Choice of coin for the ticket. btnMain1_Click sends the first button from 41
                    // to 600, the branch that ends in a game over at 613; the second button goes
                    // on to 42 by default.
                    SceneSet("財布の中は、500円玉1枚と…100円玉6枚。え～と…300円で足りるみたいだから…", "500円玉で切符を買う", "100円玉で切符を買う");APSet();
                    break;
                case 42:
                    SceneSet("…何気なく100円玉つかっちゃったけど、21世紀の世界でもまだ使えるんだな。500円玉の方が新しいのに。さて、あざみちゃんを追いかけ… おおっ!?"); APSet("500円玉、100円玉", "2016年現在使われている100円硬貨は1967年、500円硬貨は2000年に発行されたもの。ここで使わなかった500円硬貨は、1982年に発行されたもので、偽造されやすかったという特徴があり、2000年の新バージョンにとってかわられた。");
                    break;
                case 43:
                    SceneSet("なんか、みんな切符を入れずに、財布を改札機にあてがってるぞ!?!?中には、さっき見たトランシーバーとかをあてがってる人も…\n21世紀の改札機は、レントゲンカメラかなにかがついてて、財布の中を見てくれるのかな!?"); APSet("財布をあてがう", "これも想像つくと思うけど、Felica(Suica)チップを読み取る改札のこと。昔は電話機で電車に乗れるなんて夢にも思わなかったよね…。");
                    break;
                case 44:
                    // Choice at the ticket gate. The first button is sent from 44 to 700, and the
                    // second goes on to 45.
                    SceneSet("う～んと…ボクはどうやって入れば…", "切符を財布に入れてあてがってみる", "もう少し、いろいろな人をみてみる");APSet();
                    break;
                case 45:
                    SceneSet("あれっ。よく見れば、普通に切符を買って、改札機に通している人もいるな。なんだ、あれでいいんじゃん。"); APSet();
                    break;
                case 46:
                    SceneSet("さぁ、急いであざみちゃんを追いかけよう。あっ、ちょうど電車に乗るところだ!!ボクも乗るぞ!!"); APSet();
                    break;
                case 47:
                    SceneSet(Resource.Drawable.aza8, "あざみちゃんの斜め前の席になっちゃった。でも、あざみちゃんは、他の人が持ってるようなトランシーバーのようなものを操作するのに夢中だから、ボクには気づいていないみたいだな。\nまぁ、もっとも、ボクの顔なんて忘れてると思うけど…"); APSet();
                    break;
                case 48:
                    SceneSet("それにしても、21世紀の電車はすごいな。全部ステンレス車になってるし、扉の上にテレビまでついてる。車掌さんのアナウンスも、全部女の人の声のテープになってるし。"); APSet("全部の電車がステンレス", "1986年当時、山手線にはステンレスの205系が投入されたばかりで、103系という鋼鉄製の電車がまだ半分近く残っていた。\n京浜東北線はすべての電車がその103系だった。\nまた、通勤電車の車内放送は、男性車掌がマイクで伝えることが普通だった。新幹線などの車内放送は、現在のようなIC録音の自動放送ではなく、テープに記録された音声を流していた。");
                    break;
                case 49:
                    SceneSet("うわっ!!なんだあの新幹線!!かっちょい～～!!!カラフルでスポーツカーのような格好をしてるぞ!!あと、上のほうにはちっちゃな列車がスイスイ走ってる!!すごいすごい!!これこそ、絵本で見た21世紀の乗り物だ!!"); APSet("21世紀の乗り物", "新幹線はN700A系か、E5系のことだと思われる。上をスイスイ走ってるのは、「ゆりかもめ」か「日暮里・舎人ライナー」のことだろう。\n1960～70年代に書かれた「未来の乗り物」の図は、ペンシル型の高速列車や、空中を走るチューブ鉄道、無軌条鉄道(レールのない鉄道)が多かった。");
                    break;
                case 50:
                    SceneSet("今気がついたけど、全部の駅で、扉が閉まる前に音楽がなってるぞ。ジリジリうるさいペルは、もう使っていないんだな。"); APSet("扉が閉まる前の音楽", "1986年当時は、駅で電車が発車する前は「ベル」が鳴るのが常識だった。\n90年代に入り、どの鉄道も、どの駅も発車「音楽」を鳴らすようになった。");
                    break;
                case 51:
                    SceneSet("うわ～、なんかワクワクしてきたぞ。きっと秋葉原の街もだいぶ高層ビルの立ち並ぶ、キラキラした街になってるんだろうな。\nラジ館とか、ラジオデパートなんて、きっともう無いんだろうな。"); APSet("ラジ館、ラジオデパート", "ラジ館(ラジオ会館):2014年に大改装の上健在。\nラジオデパート:2015年現在、メチャクチャ元気に営業中。");
                    break;
                case 52:
                    SceneSet("ああ、でもシントク電気とか、第一家電とか、大きな電気屋は21世紀になってもハバをきかせているんだろうな。"); APSet("シントク電気、第一家電", "シントク電気：1993年倒産。\n第一家電：2002年倒産。");
                    break;
                case 53:
                    SceneSet("さぁ!いよいよ秋葉原に着いたぞ!!"); APSet("秋葉原駅", "山手線や京浜東北線の「ホーム」そのものは、1986年当時からあまり様子が変わっていない。ただ、そこから見える風景は、まるで別の街のように変わっている。");
                    break;
                case 54:
                    SceneSet(Resource.Drawable.aza7, "駅の中はすっかり様子が変わってたけど、一歩外へ出るとそんなに変わってないな!\nラジオ会館はリニューアル中…ということは、まだちゃんと儲かってるんだ!!"); APSet("秋葉原の様子", "駅のコンコースは2010年ごろまでに大リニューアルし、駅の東西をつなぐ巨大な空間になった。\n駅の北側には1986年当時、青果市場があったが、その後大田市場に移転し、跡地は高層ビルが立ち並んだ。それに対して南側は、いくつかの建物でテナントが入れ替わったものの、あまり様子は変わっていない。");
                    break;
                case 55:
                    SceneSet("ボクの時代にはウォークマンが並んでいた場所に、みんなが持ってる例のトランシーバーみたいなものがいっぱい並んでる…\n「スマートフォン」って書いてあるな。Phoneってことは…あれは電話機だったのか!!すごいぞ!21世紀は、みんなが自分の電話機を持ち歩いているんだ!!"); APSet("スマートフォン", "1996年当初は、電話機に各種アプリケーションが搭載されたものはほとんど存在せず、似たようなものは「PDA」と呼ばれていた。\n1999年にブラックベリーが登場して初めて「スマートフォン」という言葉が一般化してきた。");
                    break;
                case 56:
                    SceneSet("うわっ!なんだあれ!ゲームウォッチのWスクリーンを棒で操作しながら、中に映っている立体テレビを見ているぞ!!"); APSet("ゲームウォッチWスクリーン", "NINTENDO-3DSのことだろう。1986年当時、携帯LCDゲーム機であるゲームウォッチも、Wスクリーンという折りたたみ式の2画面のものが出ていた。DSと見間違えるのも無理はないだろう。\n普通のゲームが動いてるんだと思うが、1986年当時のゲーム画面しか知らないと、DSのゲーム画面はまるでテレビアニメのように見えるはずだ。");
                    break;
                case 57:
                    SceneSet("なんだか、タレ目でやけにスカートが短い女の子の絵が描いてある看板が多いな…"); APSet("タレ目でやけにスカートが短いの女の子", "たぶん、いわゆる「萌え系アニメ」の女の子。\nちなみに1986年当時に放送されていたアニメは「ドラゴンボール」「めぞん一刻」など。");
                    break;
                case 58:
                    SceneSet("LEDが青く光ってる!!ついに実現したのか!!作った人はノーベル賞取ったんだろうな。"); APSet("青色LED", "1986年当時、青く光るLEDを発明したらノーベル賞モノと言われていた。\n実際には、日本の日亜化学の研究者が発明したのだが、特許問題では裁判沙汰にもなり、その後2014年にようやくノーベル賞をとった。");
                    break;
                case 59:
                    SceneSet("あれ、「ウォークマン」って書いてあるけど、ずいぶん小さくて細長いな。\n米粒みたいなテープが入ってるのかな。"); APSet("ウォークマン", "1986年当時、ウォークマンといえば「カセットテープ」を再生するものしかなかった。\nもちろん、CDなんてまだ普及してなかったし、ましてやMP3プレイヤーなんて、1986年当時の人間には想像もつかないだろう。");
                    break;
                case 60:
                    SceneSet("す、すごい!2人の大人がテレビの中の女の子を身振りで操作して、戦っているぞ!!どういう仕掛けになっているんだろう!!"); APSet("テレビの中の女の子を操作", "2016年時点、ということから考えて、Wiiの試遊台だろう(Switchの登場は2017年。)");
                    break;
                case 61:
                    SceneSet("「ブロードバンド プロバイダ加入手続き」…「ブロードバンド」って一体なんだろう…。プロのロックバンド?"); APSet("ブロードバンド プロバイダ", "1986年当時、パソコン通信の平均速度は1200bps。ブロードバンドがGbps(10億bps)単位であることを考えるとロケットと亀のような違いだ。");
                    break;
                case 62:
                    SceneSet("うわ～…板みたいなテレビだな…。マイコンの画面を表示するみたいだけど…これで4000文字くらい表示できるのかな。"); APSet("4000文字", "1986年当時、パソコン用のディスプレイといえばキャラクタディスプレイという、文字表示を目的としたディスプレイがほとんどだった。\nしたがって、ディスプレイの性能は「解像度」ではなく、「表示できる文字数」が尺度だった。");
                    break;
                case 63:
                    SceneSet("いろんな所に「Microsoft Windows10対応」って書いてあるけど、何のことだろう。\nMicrosoftって、ハチハチやMSXのBASIC作ってる会社だよな。MSX2がずーっと進化して、MSX10とかになってるのかな。"); APSet("ハチハチやMSXのBASIC", "Microsoft社は、1992年にWindows3.1を発売する前は、MS-DOS、さらにその前はパソコン用の内蔵BASIC言語を開発する会社として知られていた。今でこそ巨大企業だが、当時はまだまだ、小さなベンチャー企業だったのだ。\n日本のアスキー社とも技術提携していて、MSXという世界標準規格のパソコンも提唱していた。「ハチハチ」とは、NECの8ビットパソコン「PC-8801」のこと。");
                    break;
                case 64:
                    SceneSet("あの…大きなテレビに映っている女性は…。もしかして工藤静香!?21世紀でもおニャン子クラブは活躍してんだ!!"); APSet("おニャン子クラブ", "1987年、「夕焼けニャンニャン」番組終了と共に解散。多くのメンバーは芸能界を引退した。\nただし何名かはソロ、あるいはユニットとして活動を続け、工藤静香、国生さゆり、渡辺満里奈、城之内早苗などは21世紀でも活躍中。");
                    break;
                case 65:
                    SceneSet("「メモリ激安!」…。メモリって、RAMのことかな。21世紀のRAMって、どれくらいの容量が入ってるんだろう。100万キロバイトくらいあったりして。"); APSet("RAMの容量", "1986年当時、一般的なパソコンに搭載されていたメモリの容量は、平均64キロバイト。「キロバイト」のオーダーである。\nちなみに「100万キロバイト」とは「1GB」だから、まぁまぁの線だ。1000万キロバイト、だったらほぼ正解だったのにね。");
                    break;
                case 66:
                    SceneSet("さっきから、家政婦さんみたいな人とよくすれ違うな…"); APSet("家政婦さんみたいな人", "メイドさんのコスプレイヤーでしょうな。「ひよこ家」のメイドさんが、イベントにでも出かけるのかな?");
                    break;
                case 67:
                    SceneSet("「超特価ノート型パソコン」…。この、ワープロみたいなものは、マイコンだったのか!\n何!?サ、3万円!?ボクの時代のマイコンよりずっと安いじゃないか!!一体どういうこと!?"); APSet("ボクの時代のマイコンより安い", "1986年当時、一般的なマイコン(パソコン)の価格は、学生向きで平均20万円前後。");
                    break;
                case 68:
                    SceneSet("「中古ゲーム販売店」があるぞ。中古って言っても、2016年から見た中古だから、2010年くらいのゲームなんだろうな。"); APSet("中古ゲーム販売店", "1986年当時は、中古ゲームを「販売する」ということが一般的になってきたころである。それまでパソコンソフトは、ビデオのように「レンタル」されることが多く、「ソフマップ」ももともとはパソコンレンタルショップだった。しかし、パソコンソフトはコピーが容易なため、違法性の高さが指摘され、パソコンレンタル業は1985年ごろ一斉に「中古ソフト販売店」へ業態変換した。");
                    break;
                case 69:
                    // Stops the music for this scene only; scene 70 starts a new looped track.
                    mp.Stop();
                    SceneSet(Resource.Drawable.aza3, "…ん?"); APSet();
                    break;
                case 70:
                    PlayLoop(Resource.Raw.azamibgm03);
                    SceneSet("…んんん!?!?!?"); APSet();
                    break;
                case 71:
                    SceneSet("ボクの時代のファミコンソフトが売られてるじゃないか!!\nしかも、大人気ゲーム「ドラゴンふぁんたしぃ」が50円!?"); APSet();
                    break;
                case 72:
                    // Choice in the shop. The first button goes on to 73 by default;
                    // btnMain2_Click sends the second from 72 to 800, the branch that ends in
                    // GameOver(1) at 822.
                    SceneSet("どうしよう!!ちょうど100円玉を一枚もってるんだけど…", "ドラゴンふぁんたしぃを買う", "あざみちゃんを追いかける");APSet();
                    break;
                case 73:
                    SceneSet("よし!決めた!!ボクの時代だと、高いし、そもそも品薄で買えない。"); APSet("品薄", "1986年当時は、ゲームソフトの製造、流通ともに今よりもずっと時間がかかったため、人気ソフトは「品薄」という状態が多く存在した。しかし、それを逆手にとってその期間でバグ取りをして、初期ロットにあった不良が再販段階でことごとくなくなるということもよくあった。");
                    break;
                case 74:
                    SceneSet("未来に来た想い出だ!! 思い切って買っちゃおう!!"); APSet();
                    break;
                case 75:
                    SceneSet("ボクは「ドラゴンふぁんたしぃ」を100円分、つまり2本購入した。1本は保存用だ。よく、タイムマシンが出てくる物語では「過去の事実を変えてはいけない」というけど、未来を変えるのは別にいいよね??"); APSet();
                    break;
                case 76:
                    SceneSet("店に入って出てくるまでに、当然といえば当然だが、あざみちゃんを見失った。\nでも、ちょうどいいかもしれない。だって、タイムリミットの6時間が近づいているから。"); APSet();
                    break;
                case 77:
                    PlayLoop(Resource.Raw.azamibgm01);
                    SceneSet(Resource.Drawable.aki8, "そうしてボクは、来た道をそのまま帰って、家に戻ってきた。未来の電車の乗り方は、もうマスターしたからね。"); APSet();
                    break;
                case 78:
                    SceneSet("家の台所の前を通り過ぎると、あまずっぱい香りがただよってきた。21世紀のボクは、アップルパイでも焼いているのだろうか。"); APSet();
                    break;
                case 79:
                    SceneSet(Resource.Drawable.aki9, "時間はチョット早いんだけど、はなみずきの木に再び手をかざすと、一瞬、世界が白くなり…"); APSet();
                    break;
                case 80:
                    SceneSet(Resource.Drawable.aza2, "どうやら、元の時代に戻ってきたようだ。\n子供のままの、あざみちゃんがそこに…ん??なんで泣いてるんだ??"); APSet();
                    break;
                case 81:
                    SceneSet("(泣いているあざみちゃんをなだめている、あの女の子は誰だろう…。)"); APSet();
                    break;
                case 82:
                    SceneSet("あざみ：「あ～ん、あ～ん。どうしてもほしぃよう!!」"); APSet();
                    break;
                case 83:
                    SceneSet("女の子：「うん、わかった。じゃぁ、お姉ちゃんが買ってきてあげる。」"); APSet();
                    break;
                case 84:
                    SceneSet("(えっ!?お姉ちゃん!?)"); APSet();
                    break;
                case 85:
                    SceneSet(Resource.Drawable.aki6, "女の子：「あら?こんにちは!あなた、隣の" + PlayerName + "くん?」"); APSet();
                    break;
                case 86:
                    SceneSet("えっ…そ、そうだけど、キミは?"); APSet();
                    break;
                case 87:
                    SceneSet("詩音：「私は詩音。あざみの姉です。隣に住んでるのに、普段ぜんぜん会わないわよね。でも、" + PlayerName + "くんの事は、お母さんからよく話を聞いているわ。」"); APSet("詩音", "本当にど～～でもいい情報ですが、「アザミ」も「シオン」もキク科の植物です。作者が生物学科出身なものでどうも…(笑)");
                    break;
                case 88:
                    SceneSet("えっ…?キミのお母さんから??"); APSet();
                    break;
                case 89:
                    SceneSet("詩音：「ウチのお母さん、あなたのお母さんとよく立ち話をしてるんだって。私は私立中学に通ってるから、この辺に友達がいないの。ウチのお母さん、" + PlayerName + "くんと友達になれば?ってよく言うんだけど…なにもきっかけがないのに、いきなりは変よね!!」"); APSet();
                    break;
                case 90:
                    SceneSet("あはは…"); APSet();
                    break;
                case 91:
                    SceneSet("詩音：「…あらっ?" + PlayerName + "くん…その、手に持っている箱…」"); APSet();
                    break;
                case 92:
                    SceneSet("…え?箱??…ああ、これ。ドラゴンふぁんたしぃ…。ファミコンのカセットだよ。"); APSet();
                    break;
                case 93:
                    SceneSet("詩音：「…それ!あざみが、どうしても欲しいって、だだをこねてるの。今から、そこのおもちゃ屋さんに買いに行こうと思ってるの。」"); APSet();
                    break;
                case 94:
                    SceneSet("…ああ、それなら、ちょうど2つもってるから、ひとつあげるよ。"); APSet();
                    break;
                case 95:
                    SceneSet("詩音：「えっ!?うそでしょ、悪いわ。こんな高いもの。」"); APSet();
                    break;
                case 96:
                    SceneSet("…え…ええとね、これ、懸賞であたってダブって、困ってるんだ。だから、遠慮なく、どうぞ。"); APSet();
                    break;
                case 97:
                    SceneSet("その時、きょとんとしてる詩音ちゃんの後ろから、隣のオバさん、つまりあざみちゃんと詩音ちゃんのお母さんが血相を変えて走ってきた。"); APSet();
                    break;
                case 98:
                    SceneSet(Resource.Drawable.eri1, "おばさん：「あざみ!詩音!!ああ、よかった、あんたたち、無事なのね!!」"); APSet();
                    break;
                case 99:
                    SceneSet("詩音：「どうしたの?お母さん。」"); APSet();
                    break;
                case 100:
                    SceneSet("おばさん：「いま、そこのおもちゃ屋にダンプカーがつっこんで、店の中にいた人がみんな……。ああ、恐ろしい!!」"); APSet();
                    break;
                case 101:
                    SceneSet("えっ!!いま行こうとしていた、おもちゃ屋さんに…");APSet();
                    break;
                case 102:
                    SceneSet(Resource.Drawable.aza9, "詩音：「" + PlayerName + "くん!もしあなたが現れてくれていなかったら、いまごろ私…」"); APSet();
                    break;
                case 103:
                    SceneSet("よかったね!詩音ちゃん。"); APSet();
                    break;
                case 104:
                    SceneSet("詩音：「これできっかけが出来た。ねぇ、" + PlayerName + "くん、これからも、仲良くしてくれる?」"); APSet();
                    break;
                case 105:
                    SceneSet("えっ!!あの…その…なんかちょっと恥ずかしいな。"); APSet();
                    break;
                case 106:
                    SceneSet(Resource.Drawable.aki6, "詩音：「私ね、クッキング部に入ってるの。アップルパイを作るのが得意だから、こんど、作ってあげるね。」"); APSet();
                    break;
                case 107:
                    SceneSet("いやぁ…あはは。なんか、照れくさいな。"); APSet();
                    break;
                case 108:
                    SceneSet("それから詩音ちゃんは、ボクの誕生日とかバレンタインデーに、手作りのアップルパイをもってきてくれる。"); APSet();
                    break;
                case 109:
                    SceneSet("ボクは公立高校、詩音ちゃんは私立の女子高に通うようになったんだけど、ずーっと、いい関係が続いている。"); APSet();
                    break;
                case 110:
                    SceneSet(Resource.Drawable.aki8, "ボクは、みんなより早く、ちょっとだけ21世紀の日本を見てきちゃった。すごく進歩しているようで、そんなに変わっていない21世紀の世界を。"); APSet();
                    break;
                case 111:
                    SceneSet("そういえば、ひとつ気になることがある。"); APSet();
                    break;
                case 112:
                    SceneSet("2016年の世界から戻るとき、台所の窓から香ってきたあまずっぱい匂い。\nそれが、詩音ちゃんが焼いてくれるアップルパイの香りとすごくよく似ているんだ。"); APSet();
                    break;
                case 113:
                    SceneSet("もしかして、2016年のボクの家の台所では、ママとなった詩音が、ボクたちの子供にアップルパイを焼いてるのかな。"); APSet();
                    break;
                case 114:
                    // Turns off the glossary fade before the ending, so a tap cannot start a fade
                    // while the ending layout is up.
                    SceneSet("そんなことを考えると、21世紀に対する夢がふくらむんだ。\n楽しみだな!21世紀!!");AzamipediaEnabled = false; APSet();
                    break;
                case 115:
                    // This scene records that the story was completed: GoState "100" is committed
                    // and also kept in memory, and then EndGame starts the credit roll. EndGame
                    // hides both main buttons, so EpNo stays at 115 while the credits run.
                    ISharedPreferences data = GetSharedPreferences("AZAMI", FileCreationMode.Private);
                    ISharedPreferencesEditor edit = data.Edit();
                    edit.PutString("GoState", "100");
                    edit.Commit();
                    GoState = "100";
                    EndGame();
                    //エンディングへ送る
                    break;
                case 116:
                    // Stops the music, hides the ending text and returns to the title.
                    mp.Stop();
                    txtEnding.Visibility = ViewStates.Invisible;
                    StartPageShow();
                    break;
                case 500:
                    SceneSet("もう少しだけ。もう少しだけ…待ってみよう…。"); APSet();
                    break;
                case 501:
                    SceneSet("…。"); APSet();
                    break;
                case 502:
                    // Play rather than PlayLoop, so this track plays once, not on repeat, while
                    // the last scenes of the branch are read.
                    SceneSet(Resource.Drawable.aki12, "なんだか、暗くなってきた。しかも、雨が降ってきた。\nボクって、いつもこうやって時間を無駄にしてしまうんだよなぁ…\n夕焼けニャンニャンも終わってしまった。…今日は新人おニャン子が登場する日なのに、見逃してしまった…。");Play(Resource.Raw.azamiba); APSet(); 
                    break;
                case 503:
                    // Game over with message 0. The overlay appears over the story, and its close
                    // button returns to the title.
                    GameOver(0);
                    break;
                case 600:
                    SceneSet("500円玉を機械に入れて…"); APSet();
                    break;
                case 601:
                    SceneSet("あっ、あれっ?もどってきちゃうぞ?どうして??"); APSet();
                    break;
                case 602:
                    SceneSet("仕方ない。駅員さんに聞いてみるか…"); APSet();
                    break;
                case 603:
                    SceneSet("駅員：「何?500円玉が入らない?そんなことないと思うけどなぁ…ちょっと貸してみて…」"); APSet();
                    break;
                case 604:
                    SceneSet("駅員：「うわっ!!何、この500円玉!!珍しい!!というか、懐かしい!!おーい、みんな、来て見ろよ!!横にギザギザがない500円玉!!新人君なんか、見たことないだろう!!」"); APSet("横にギザギザがない500円玉", "初代の500円硬貨は、側面にギザギザがなく、そのかわりに「NIPPON 500」という文字が環状に刻まれていた。");
                    break;
                case 605:
                    SceneSet("駅員(新人君)：「うわ、なんすか、これ!!こんな500円玉、見たこと無いすよ。最近、二千円札もあまり見たこと無いけど。」"); APSet();
                    break;
                case 606:
                    SceneSet("あわわわ。なんか、おかしなことになっちゃったゾ…"); APSet();
                    break;
                case 607:
                    SceneSet("駅員：「う～ん、とにかく、こんな古い500円玉じゃ機械が受け付けないね。しかし、よくこんなの取っておいたね、キミ!!」"); APSet();
                    break;
                case 608:
                    SceneSet("…とまぁ、そんなこんなで、だいぶ時間がかかってしまった。あざみちゃんはもう、とっくに電車に乗って行ってしまっただろう。\n…でも、あれ?? 2、3回電車が発車する音が聞こえたけど、そのあと電車の音がぱったり止まってしまったな。"); APSet();
                    break;
                case 609:
                    SceneSet("駅のアナウンス：「えー、皆さんにお知らせします。現在、当線は秋葉原駅付近での車両故障のため、運休をしております。復旧の見込みは現在たっておりません。」"); APSet();
                    break;
                case 610:
                    // Silences the branch here; scene 612 then plays the closing track once.
                    mp.Stop();
                    SceneSet("…なんだって!!ドタバタしてる間に、秋葉原に行けなくなってしまった!!"); APSet();
                    break;
                case 611:
                    SceneSet("…その後、何時間か待ってみたけど、いっこうに電車は動かない。そうこうしてるうちに、6時間がたってしまう。仕方ない。家に戻るか…。"); APSet();
                    break;
                case 612:
                    Play(Resource.Raw.azamiba);
                    SceneSet(Resource.Drawable.aki9, "ああ、なんだか、つまらない夢を見てしまったような感じだな…"); APSet();
                    break;
                case 613:
                    GameOver(0);
                    break;
                case 700:
                    SceneSet("切符を財布に入れて、よし!!改札機さん、切符、見てください!!");APSet();
                    break;
                case 701:
                    SceneSet("** ピンポーン **"); APSet();
                    break;
                case 702:
                    SceneSet("いてっ!! 扉が閉まっちゃった。う～ん、財布に仕掛けがないとだめなのかな。じゃぁ、切符をそのまま…");APSet();
                    break;
                case 703:
                    SceneSet("** ピンポーン **"); APSet();
                    break;
                case 704:
                    SceneSet("いてっ!! また扉が閉まっちゃった!!くそっ、どうすればいいんだ!!"); APSet();
                    // Joins the coin branch: EpNo becomes 607 here, so the next "つぎへ" tap adds one
                    // and shows 608. The run then goes on to the game over at 613.
                    EpNo=607;
                    break;
                case 800:
                    SceneSet("よそ見をしてる場合じゃない。あざみちゃんを追いかけよう。");
                    APSet();
                    break;
                case 801:
                    PlayLoop(Resource.Raw.azamibgm01);
                    SceneSet(Resource.Drawable.aza10,"…あざみちゃんについていくと、湯島に近いところにある、墓地にたどり着いた。あざみちゃんが誰かのお墓にお参りをしている。"); APSet();
                    break;

                case 802:
                    SceneSet("あっ!こっちを向いた!");
                    APSet();
                    break;
                case 803:
                    SceneSet("あざみ：「…あら…? あなた…隣の家の" + PlayerName + "くん…??」"); APSet();
                    break;
                case 804:
                    SceneSet("ギョッ!!"); APSet();
                    break;
                case 805:
                    SceneSet("あざみ：「…そんなわけないわよね。ごめんなさい。子供のころ、ときどき遊んでもらっていたお兄さんに似ていたの。考えてみれば、お兄さんはもう44くらいの年齢になってるはずだわ…。」"); APSet();
                    break;
                case 806:
                    SceneSet("(びっくりした!!あざみちゃん、ボクのことをちゃんと覚えてたんだ!!)"); APSet();
                    break;
                case 807:
                    SceneSet("あざみ：「私に何か用ですか?」"); APSet();
                    break;
                case 808:
                    SceneSet("いえ…ボクも、おネェさんをどこかで見かけたことがあるような気がして。…それは、どなたのお墓なんですか?"); APSet();
                    break;
                case 809:
                    SceneSet("あざみ：「これは、私が3歳のときに亡くなった、姉のお墓なんです。まだ14歳だったのよ…、生きていれば今は44歳だったの…。」"); APSet();
                    break;
                case 810:
                    SceneSet("(えっ!?あざみちゃんに、お姉ちゃんがいたのか!!しかもそのとき14歳ということは、ボクと同じ年じゃないか!!)");
                    APSet();
                    break;
                case 811:
                    SceneSet("あざみ：「姉は、不慮の事故で亡くなったんです…。私の身代わりになって…。」"); APSet();
                    break;
                case 812:
                    SceneSet("あざみ：「…ごめんなさい。つまらない話を聞かせてしまったわ。」"); APSet();
                    break;
                case 813:
                    SceneSet("(あざみちゃんに、そんなことがあったとは…。しかも、今の話だと、お姉ちゃんが亡くなったというのは、まさにボクの時代じゃないか!!)"); APSet();
                    break;
                case 814:
                    SceneSet("いえ…ボクにもお参りをさせてください…。");APSet();
                    break;
                case 815:
                    SceneSet("ボクはなんだか切ない気持ちになって、無性にもとの時代に帰りたくなり…");APSet();
                    break;
                case 816:
                    SceneSet(Resource.Drawable.aki9, "来た道をそのまま帰って、家に戻ってきた。ちょうど…タイムリミットの6時間だ。");APSet();
                    break;
                case 817:
                    SceneSet("はなみずきの木に再び手をかざすと、一瞬、世界が白くなり…");APSet();
                    break;
                case 818:
                    SceneSet(Resource.Drawable.aki12, "元の時代、1986年へ戻ってきた。家の中から、カァちゃんがボクを呼ぶ声が聞こえるので、すぐにこれがボクの時代だとわかった。");
                    APSet();
                    break;
                case 819:
                    // Stops the looped track for the news scene; scene 821 plays the closing track
                    // once before GameOver(1).
                    mp.Stop();
                    SceneSet("そのあと、カァちゃんから衝撃的なことを聞かされた。なんと、今さっき、事故で隣に住む中学生の女の子、つまりあざみちゃんのお姉ちゃんが、亡くなったと言うのだ。");
                    APSet();
                    break;
                case 820:
                    SceneSet("…なんということだ…!!今日…今日の出来事だったのか!!");
                    APSet();
                    break;
                case 821:
                    Play(Resource.Raw.azamiba);
                    SceneSet("ボクが未来に行っていなければ、ひょっとしたら状況は変わっていたかもしれない。\nそう考えると、無性に悲しくなってきた。");
                    APSet();
                    break;
                case 822:
                    // GameOver(1) shows the message saying that only the last choice was wrong,
                    // and stores "1" as GoState.
                    GameOver(1);
                    break;

           }//SwitchのEND
       }//EpisodeのEND
        // ボタンを押して続けるが押された時
        private void btnMain1_Click()
        {
            // Handles the first button, which is visible only in choice scenes. Scenes 41 and 44
            // jump into their branches at 600 and 700; any other scene number moves to the next
            // one, for example from choice 5 to scene 6 and from choice 72 to scene 73.
            switch (EpNo)
            {
                case 41:
                    EpNo = 600;
                    break;
                case 44:
                    EpNo = 700;
                    break;
                default:
                    EpNo += 1;
                    break;
            }
            Episode(EpNo);
        }
        // [つぎへ] ボタンを押す
        private void btnMain2_Click()
        {
            // In a single-button scene the label is "つぎへ", and the handler simply steps to EpNo +
            // 1. In a choice scene the label is the second option, so the switch below runs
            // instead: scene 5 goes to 500, scene 72 goes to 800, and choices 41 and 44 step to 42
            // and 45.
            if (btnMain2.Text == "つぎへ") { EpNo += 1; Episode(EpNo); return; }
            switch (EpNo)
            {
                case 5:
                    EpNo = 500;
                    break;
                case 72:
                    EpNo = 800;
                    break;
                default:
                    EpNo += 1;
                    break;
            }
            Episode(EpNo);
        }
        /// <summary>
        /// APSet with no arguments clears the glossary title and shows a placeholder explanation.
        /// Scenes call it so the previous scene's glossary entry does not stay on the glossary
        /// page.
        /// </summary>
        public void APSet() { txtAzamiPediaTitle.Text = ""; txtAzamiPediaKaisetu.Text = "(このシーンには用語解説はありません。)"; }
        public void APSet(string AT, string AC) { txtAzamiPediaTitle.Text = AT; txtAzamiPediaKaisetu.Text = AC; }

        /// <summary>
        /// Ends a run early. PT chooses the message: 0 is a general retry text and 1 points at the
        /// last choice, while any other value leaves whatever text the overlay already had. PT is
        /// stored as GoState both in memory and in preferences, so the next start shows the skip
        /// button.
        /// </summary>
        public void GameOver(int PT)
        {
            frmGameOver.Visibility = ViewStates.Visible;
            GoState = PT.ToString();
            switch (GoState)
            {
                case "0":
                    txtEndMes.Text = "残念!ぜひもういちどトライしてください。";
                    break;
                case "1":
                    txtEndMes.Text = "あなたが選択を誤ったのは、\nいちばん最後の選択肢です。\nそこさえまちがえなければ、\nエンディングにたどりつけます。\n\nがんばって!!";
                    break;
            }
            ISharedPreferences data = GetSharedPreferences("AZAMI", FileCreationMode.Private); 
            ISharedPreferencesEditor edit = data.Edit();
            edit.PutString("GoState", GoState);
            edit.Commit();
            return;
        }
        /// <summary>
        /// Close button for both overlays; EndRoll also calls it when the credits finish. It hides
        /// the game-over and ending layouts and returns to the title, where StartPageShow starts
        /// the opening track again.
        /// </summary>
        private void btnEnd_Click()
        {
            mp.Stop();
            frmGameOver.Visibility = ViewStates.Invisible;
            frmEnding.Visibility = ViewStates.Invisible;
            StartPageShow();
        }
        /// <summary>
        /// Switches to the credit roll. It shows the ending layout, clears the story text and hides
        /// both buttons, so the scene cannot advance. The timer is set to mode 2 at 500 ms per
        /// tick, and the ending track plays once.
        /// </summary>
        public void EndGame()
        {
            frmEnding.Visibility = ViewStates.Visible;
            mp.Stop();
            EndCount = 0;
            txtAzamiMain.Text = "";
            btnMain1.Visibility = ViewStates.Gone;
            btnMain2.Visibility = ViewStates.Gone;
            txtEnding.Text = "【あざみ1986(64bit Android版)スタッフ】";
            txtEnding.Visibility = ViewStates.Visible;
            timermode = 2;
            // EndRoll counts in these 500 ms ticks, so a count of 10 comes about five seconds in.
            timer.Interval = 500;
            timer.Start();
            Play(Resource.Raw.azamied);
        }
        #region タイマー・・・
        // タイマーイベント
        private void timer_Tick(object sender, ElapsedEventArgs e)
        {
            // Elapsed is raised on a thread-pool thread, but views may only be changed on the UI
            // thread, so all work is posted with RunOnUiThread. timermode is read inside the
            // posted action, when it actually runs.
            RunOnUiThread(() =>
            {
                switch (timermode)
                {
                    case 0:
                        startAzamiPedia();
                        break;
                    case 1:
                        EndAzamiPedia();
                        break;
                    case 2:
                        EndRoll();
                        break;
                }
            });
        }
        /// <summary>
        /// One step of fading the story view out, run every 50 ms. Starting at 1.0 and subtracting
        /// 0.1 per tick, the alpha reaches zero after about ten ticks, roughly half a second. Once
        /// it is no longer above zero, the timer stops and the view is hidden rather than left
        /// nearly transparent. timermode is set to 50 so that a tick already posted does nothing.
        /// </summary>
        private void startAzamiPedia()
        {
            Akarusa -= 0.10f;
            if (Akarusa > 0.0f)
            {
                AzamiMainScreen.Alpha = Akarusa;
            }
            else
            {
                timer.Stop();
                AzamiMainScreen.Visibility = ViewStates.Invisible;
                timermode = 50;
            }
        }
        /// <summary>
        /// Reverse step: the alpha rises by 0.1 per tick from 0.0. Once it reaches 1.0, it is set
        /// to exactly 1.0, which removes any float drift from the repeated additions, and the
        /// glossary layout is hidden.
        /// </summary>
        private void EndAzamiPedia()
        {
            Akarusa += 0.10f;
            if (Akarusa < 1.0f)
            {
                AzamiMainScreen.Alpha = Akarusa;
            }
            else
            {
                timer.Stop();
                AzamiMainScreen.Alpha = 1.0f;
                timermode = 50;
                AzamiPediaScreen.Visibility = ViewStates.Invisible;
            }
        }
        /// <summary>
        /// One tick of the credit roll. EndCount rises by one each 500 ms, and each listed count
        /// swaps in a new credit card and picture; counts in between leave the previous card on
        /// screen.
        /// </summary>
        public void EndRoll()
        {
            EndCount += 1;
            switch (EndCount)
            {
                case 10:
                    GSet("プログラム\n\nミドリ工房 佐藤氏", Resource.Drawable.aza1S, true);
                    break;
                case 27:
                    GSet("BGM\n\nミドリ工房 佐藤氏", Resource.Drawable.aza4, true);
                    break;
                case 43:
                    GSet("素材提供\n\nHanaさん\n(Hana Works)", Resource.Drawable.aki8, true);
                    break;
                case 59:
                    GSet("素材協力\n\n林さん\n(RiverStudio)", Resource.Drawable.aza8, true);
                    break;
                case 74:
                    GSet("", Resource.Drawable.aza2, true);
                    break;
                case 84:
                    GSet("Android(64bit)版移植\n\nミドリ工房 Azami-2020 Project", Resource.Drawable.akibaEnd1, true);
                    break;
                case 100:
                    GSet("", Resource.Drawable.ut, true);
                    break;
                case 120:
                    GSet("著作・制作\n\n" + "ミドリ工房 (C)2006/2012/2015/2016/2020", Resource.Drawable.aki6, true);
                    break;
            }
            // Past a count of 150, about 75 seconds at 500 ms per tick, the roll ends. The timer
            // stops, and EndCount is pushed to 1000 so that it no longer matches any card.
            // btnEnd_Click then hides the ending and returns to the title.
            if (EndCount > 150)
            {
                timer.Stop();
                EndCount = 1000;
                btnEnd_Click();
            }
        }

        /// <summary>
        /// Fills one credit card. The picture goes through the ending form of SceneSet, and the
        /// empty text passed there is replaced at once by S with a leading line break; an empty S
        /// shows a picture with no credit line.
        /// </summary>
        private void GSet(string S, int G, bool b)
        {
            SceneSet(G, "", b);
            txtEnding.Text = "\n" + S;
        }

        #endregion
        /// <summary>
        /// Starts the fade from the story to the glossary. The glossary layout is made visible
        /// first and the alpha restarts at 1.0. The interval is reset to 50 ms because EndGame may
        /// have left it at 500.
        /// </summary>
        private void FadeoutMain()
        {
            if (!AzamipediaEnabled) return;
            AzamiPediaScreen.Visibility = ViewStates.Visible;
            Akarusa = 1.0f;
            timermode = 0;
            timer.Interval = 50;
            timer.Start();
        }
        /// <summary>
        /// Starts the fade back. The story layout must be made visible again because
        /// startAzamiPedia hid it; the alpha restarts at 0.0 and climbs in EndAzamiPedia.
        /// </summary>
        private void FadeinMain()
        {
            if (!AzamipediaEnabled) return;
            AzamiMainScreen.Visibility = ViewStates.Visible;
            Akarusa = 0.0f;
            timermode = 1;
            timer.Interval = 50;
            timer.Start();

        }
        /// <summary>
        /// Starts track S looped at volume 0.7. The previous player is released rather than only
        /// stopped, so only one player is held at a time; NowPlaying records the id.
        /// </summary>
        private void PlayLoop(int S)
        {
            NowPlaying = S;
            if (mp != null) mp.Release();
            mp = MediaPlayer.Create(this, S);
            mp.Looping = true;
            mp.Start();
            mp.SetVolume(0.7f, 0.7f);
        }
        /// <summary>
        /// Same as PlayLoop except that the track plays once. It is used for the opening, the
        /// ending and the game-over tracks.
        /// </summary>
        private void Play(int S)
        {
            NowPlaying = S;
            if (mp != null) mp.Release();
            mp = MediaPlayer.Create(this, S);
            mp.Looping = false;
            mp.Start();
            mp.SetVolume(0.7f, 0.7f);
        }
        /// <summary>
        /// Stops the music as soon as back is pressed, before the default handling closes the
        /// activity.
        /// </summary>
        public override void OnBackPressed()
        {
            mp.Stop();
            base.OnBackPressed();
        }
        protected override void OnDestroy()
        {
            // The player and the timer are let go with the activity, so neither outlives it.
            if (mp != null) mp.Release();
            timer.Dispose();
            base.OnDestroy();
        }

        /// <summary>
        /// Passes permission results to Xamarin.Essentials, set up by Platform.Init in OnCreate, so
        /// any permission request it makes can complete; the base call keeps the normal Android
        /// handling.
        /// </summary>
        public override void  OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
