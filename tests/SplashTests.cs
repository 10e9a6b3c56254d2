/*
 * NUnit tests that drive the static Splash through its public calls and read the results back by
 * control name from the form that GetSplashScreen returns. Texts reach the controls through a
 * timer, so tests call Tick before checking them, while the logo and URL checks read their state
 * straight away. SetUp fixes the UI culture to English and turns on cross-thread checks, and
 * TearDown closes the splash and waits until no form is open, so every test starts with no splash.
 * Two tests use reflection, one to read a private field and one to raise a protected event method.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using General;
using NUnit.Framework;

namespace SplashScreen.Tests
{
    // The splash is static: each test shows it through the caller's calls and TearDown closes it.
    [TestFixture]
    public class SplashTests
    {
        /// <summary>
        /// Looks only among the form's direct children, by the designer's control name.
        /// </summary>
        static Control C(string sName) { return Splash.GetSplashScreen().Controls[sName]; }
        static ProgressBar Bar() { return (ProgressBar)C("pbLoading"); }
        static PictureBox Pic() { return (PictureBox)C("picLogo"); }
        /// <summary>
        /// 300 ms covers six timer periods, so at least one copy has run before the assertions.
        /// </summary>
        static void Tick() { Thread.Sleep(300); }   // the timer copies the texts every 50 ms

        static Size Logo(string sName)
        {
            // Compares sizes because each GetObject call loads a separate Image object, so a
            // reference check would always fail.
            return ((Image)new ResourceManager("SplashScreen.Properties.Resources", typeof(Splash).Assembly).GetObject(sName)).Size;
        }

        // Cross-thread control access throws, as it does on .NET under a debugger.
        [SetUp]
        public void English()
        {
            // The default UI culture also applies to the splash's own thread, so it picks the
            // English halves; the Chinese test changes it after this runs.
            CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("en-US");
            Control.CheckForIllegalCrossThreadCalls = true;
        }

        // Waits until the form has faded out, as Mono's X11 driver mixes up the windows of two splash
        // threads while cross-thread checks are on.
        [TearDown]
        public void Close()
        {
            // This also runs in tests that have already closed the splash, such as the CloseForm
            // test.
            Splash.CloseForm();
            while(Application.OpenForms.Count > 0) Thread.Sleep(50);
        }

        [Test]
        public void ShowSplashScreen_ShowsVersionTitleAndMaximum_SecondCallChangesNothing()
        {
            Splash.ShowSplashScreen("V9.99", 3);
            Splash oForm = Splash.GetSplashScreen();
            // The second call changes nothing: the form, version and maximum from the first call
            // stay.
            Splash.ShowSplashScreen("V1.11", 7);
            Tick();
            Assert.AreSame(oForm, Splash.GetSplashScreen());
            Assert.AreEqual("V9.99", C("lblRev").Text);
            // No SetTitle call is made here, so this is the English half of the default title.
            Assert.AreEqual("HANDHELD LCR METER", C("lblSoft").Text);
            Assert.AreEqual(3, Bar().Maximum);
            // A non-zero opacity shows that the fade-in has started.
            Assert.Greater(oForm.Opacity, 0);
        }

        [Test]
        public void SetStatus_ShowsLocalizedTextAndSteps_AppendAddsText()
        {
            Splash.ShowSplashScreen("V1", 5);
            Splash.SetStatus("Loading_加载");
            Splash.SetStatus("Connecting_连接");
            Splash.Append("COM3");
            Tick();
            // Append adds a space and its text to the current status.
            Assert.AreEqual("Connecting COM3", C("lblStatus").Text);
            // Each SetStatus moves the bar one step, so two calls give 2.
            Assert.AreEqual(2, Bar().Value);
        }

        [Test]
        public void SetStatus_PastMaximum_StopsAtMaximum()
        {
            Splash.ShowSplashScreen("V1", 2);
            // With a maximum of 2, the four calls give values 1, 2, 2, 2, while the label still
            // shows the last text.
            for(int i = 0; i < 4; i++) Splash.SetStatus("Step " + i);
            Tick();
            Assert.AreEqual(2, Bar().Value);
            Assert.AreEqual("Step 3", C("lblStatus").Text);
        }

        [Test]
        public void UpdateMeterInfo_ShowsModelFirmwareAndName()
        {
            Splash.ShowSplashScreen("V1", 5);
            Splash.UpdateMeterInfo("AT4508", "Galvafen_安柏", "V1.12", true);
            Tick();
            Assert.AreEqual("AT4508", C("lblModel").Text);
            Assert.AreEqual("V1.12", C("lblFW").Text);
            // The firmware label starts exactly at the model label's right edge.
            Assert.AreEqual(C("lblModel").Right, C("lblFW").Left);
            Assert.AreEqual("Galvafen", C("lblName").Text);
            Assert.IsTrue(Pic().Visible);
        }

        [Test]
        public void UpdateMeterInfo_PicksLogoByExactName_OdmFalseHidesIt()
        {
            Splash.ShowSplashScreen("V1", 5);
            Splash.UpdateMeterInfo("M", "ELRILOR", "1", true);
            // The logo changes at once, without Tick, and is chosen by an exact match on the name.
            Assert.AreEqual(Logo("elrilor"), Pic().Image.Size);
            Splash.UpdateMeterInfo("M", "PelneTra", "1", true);
            Assert.AreEqual(Logo("gw_app_icon"), Pic().Image.Size);
            // With odm false the default logo is set and, after the next copy, the picture is
            // hidden.
            Splash.UpdateMeterInfo("M", "Elrilor", "1", false);
            Assert.AreEqual(Logo("ab"), Pic().Image.Size);
            Tick();
            Assert.IsFalse(Pic().Visible);
        }

        [Test]
        public void UpdateMultiMeterInfo_ListsMeters_NoPrefixForAddressZero()
        {
            Splash.ShowSplashScreen("V1", 5);
            Splash.UpdateMeterInfo("AT4508", "X", "V1.12", true);
            Splash.UpdateMultiMeterInfo("0", "AT4508", "V1.12");
            Splash.UpdateMultiMeterInfo("2", "AT4516", "V1.20");
            Tick();
            // Address "0" gets no prefix; other addresses get "[n]: ", and each entry is "model
            // (firmware)" followed by CRLF.
            Assert.AreEqual("AT4508 (V1.12)\r\n[2]: AT4516 (V1.20)\r\n", C("lblModelList").Text);
            // Showing the list hides the single-meter model label.
            Assert.IsFalse(C("lblModel").Visible);
        }

        [Test]
        public void SetTitleLogoOem_Brand_UrlOnlyForKnownOems()
        {
            Splash.ShowSplashScreen("V1", 5);
            Bitmap oLogo = new Bitmap(3, 3);
            Splash.SetTitle("LCR METER_电桥");
            Splash.SetLogo(oLogo);
            Splash.SetOem("Melrorio Ltd_美");
            Tick();
            Assert.AreEqual("LCR METER", C("lblSoft").Text);
            Assert.AreSame(oLogo, Pic().Image);
            StringAssert.Contains("Melrorio Ltd", C("lblOEM").Text);
            Assert.IsTrue(C("lblUrl").Visible);
            Splash.SetOem("Other Ltd_其他");
            // The URL label's visibility follows SetOem at once, without waiting for the timer.
            Assert.IsFalse(C("lblUrl").Visible);
        }

        [Test]
        public void ReferencePoint_RecordsMillisecondsSinceFirstCall()
        {
            Splash.ShowSplashScreen("V1", 5);
            Splash.SetReferencePoint();
            Thread.Sleep(200);
            Splash.SetStatus("Loaded", true);
            // The recorded times are only held in a private instance field of the form.
            ArrayList alTimes = (ArrayList)typeof(Splash).GetField("m_alActualTimes",
                BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Splash.GetSplashScreen());
            // SetReferencePoint and SetStatus with true each add one entry.
            Assert.AreEqual(2, alTimes.Count);
            // The first entry is near zero because timing starts at the first call.
            Assert.Less((double)alTimes[0], 100);
            Assert.GreaterOrEqual((double)alTimes[1], 200);
        }

        [Test]
        public void CloseForm_FillsBarFadesOutAndCloses_DoubleClickOnStatusToo()
        {
            Splash.ShowSplashScreen("V1", 5);
            Splash oForm = Splash.GetSplashScreen();
            ProgressBar oBar = Bar();
            Splash.CloseForm();
            // The static reference is cleared at once, before the fade finishes, so the later
            // SetStatus has no form to act on.
            Assert.IsNull(Splash.GetSplashScreen());
            Splash.SetStatus("Ignored");
            Tick();
            // Closing fills the bar to its maximum of 5.
            Assert.AreEqual(5, oBar.Value);
            Thread.Sleep(1500);
            // Within 1.5 s the fade has ended and the form is disposed.
            Assert.IsTrue(oForm.IsDisposed);

            Splash.ShowSplashScreen("V2", 5);
            // Showing again after a close creates a new form.
            Assert.AreNotSame(oForm, Splash.GetSplashScreen());
            // OnDoubleClick is protected, so reflection raises it; double-clicking the status
            // label closes the splash too.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(C("lblStatus"), new object[] { EventArgs.Empty });
            Assert.IsNull(Splash.GetSplashScreen());
        }

        [Test]
        public void LocalText_PicksHalfAfterFirstUnderscoreForChineseOnly()
        {
            // Only the first underscore splits the text, so the Chinese half keeps any later
            // underscores.
            Assert.AreEqual("中文_二", Local.Text("English_中文_二", Local.LCID_CHINESE));
            // Any LCID other than 2052, including 0, gives the English half.
            Assert.AreEqual("English", Local.Text("English_中文_二", 1033));
            Assert.AreEqual("English", Local.Text("English_中文", 0));
            Assert.AreEqual("Plain", Local.Text("Plain", Local.LCID_CHINESE));
        }

        [Test]
        public void ChineseUiLanguage_ShowsChineseTexts()
        {
            // The culture is set before the splash is shown, so its thread picks the Chinese
            // halves.
            CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("zh-CN");
            Splash.ShowSplashScreen("V1", 5);
            Splash.SetStatus("Loading_加载");
            Tick();
            Assert.AreEqual("手持LCR数字电桥", C("lblSoft").Text);
            Assert.AreEqual("加载", C("lblStatus").Text);
        }
    }
}
