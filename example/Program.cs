/*
 * Walks the splash screen through a typical start-up using only its public calls. It shows the
 * splash with a version and a bar maximum, sets the title and OEM text, posts status steps, adds
 * one meter and then a list of two, sets a reference point and closes the splash. Each Step prints
 * what was just done and pauses, so every change stays on screen long enough to be seen.
 */
using System;
using System.Threading;
using SplashScreen;

namespace Example
{
    // Does the host program's part: shows the splash while it "loads" and "connects" to its meters.
    static class Program
    {
        static void Step(string sWhat)
        {
            Console.WriteLine(sWhat);
            // One second per step gives each splash update time to appear before the next call
            // replaces it.
            Thread.Sleep(1000);
        }

        [STAThread]
        static void Main()
        {
            // The maximum of 4 equals the number of SetStatus calls, so the bar reaches its end
            // just as the last status is posted.
            Splash.ShowSplashScreen("V2.01", 4);   // four SetStatus calls below
            Step("ShowSplashScreen: V2.01, bar maximum 4");
            Splash.SetTitle("HANDHELD LCR METER_手持LCR数字电桥");
            Splash.SetOem("Galvafen Instruments_常州安柏精密仪器有限公司");
            Step("SetTitle and SetOem");
            Splash.SetStatus("Loading settings..._正在加载设置...", true);
            Step("SetStatus with a reference point");
            Splash.SetStatus("Connecting to meter..._正在连接仪器...");
            Splash.Append("COM3");
            Step("SetStatus and Append");
            Splash.UpdateMeterInfo("AT4508", "ELRILOR", "V1.12", true);
            Splash.SetStatus("Meter found_找到仪器");
            Step("UpdateMeterInfo: AT4508, V1.12");
            Splash.UpdateMultiMeterInfo("0", "AT4508", "V1.12");
            Splash.UpdateMultiMeterInfo("2", "AT4516", "V1.20");
            Splash.SetStatus("Two meters found_找到两台仪器");
            Step("UpdateMultiMeterInfo: two meters");
            Splash.SetReferencePoint();
            Console.WriteLine("SetReferencePoint");
            // CloseForm starts a fade-out, and the one-second Step after it gives the fade time to
            // run before Main returns.
            Splash.CloseForm();
            Step("CloseForm");
        }
    }
}
