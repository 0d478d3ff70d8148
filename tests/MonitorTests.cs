/*
 * Drives the monitor's idle, energy-scheme and per-application tracking on a live X display, with
 * xdotool moving the pointer or focusing windows as user input. The tests read back counters from
 * the shared singletons UserIdleTime, EnergySchemeMonitor and ESSaverSingleton, and from the table
 * tblOccurances. Because these singletons live for the whole test process, a test records starting
 * values and asserts on differences rather than totals. A setting that a test changes is put back
 * in a finally block.
 */
using System;
using System.Diagnostics;
using System.Threading;
using ESSaverBase;
using ESSaverInfo;
using ESSaverMonitor;
using ESSaverservice;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
    public class MonitorTests
    {
        [Fact]
        public void IdleSecondsGrowWithoutInputAndFallAfterInput()
        {
            // The first reading is taken right after a pointer move, so it starts near zero. The
            // 1.5 s sleep should then show as a rise of about 1.5 s, and the 1.2 to 2.5 range
            // absorbs the time xdotool takes to start.
            UserIdleTime idle = UserIdleTime.Instance;
            Xdotool("mousemove 10 10");
            double start = idle.AantalSecondenSindsLaatsteInteractie;
            Thread.Sleep(1500);
            double later = idle.AantalSecondenSindsLaatsteInteractie;
            // A move to a new position counts as input, so the idle reading after it is expected
            // to be below half a second.
            Xdotool("mousemove 20 20");
            Assert.InRange(later - start, 1.2, 2.5);
            Assert.True(idle.AantalSecondenSindsLaatsteInteractie < 0.5);
        }

        [Fact]
        public void ReturnFromIdleAfterProcessEnergySchemeAddsTheSuspendedTimeAndItsSaving()
        {
            // FrmMonitorMain.timerenergyscheme_Elapsed, after it latched the idle period and ran the scheme: on input
            // it logs the time since SuspendTime, adds its saving and clears the latch.
            UserIdleTime idle = UserIdleTime.Instance;
            EnergySchemeMonitor scheme = EnergySchemeMonitor.Instance;
            ESSaverSingleton ess = ESSaverSingleton.Instance;
            // Sums Seconds over every 'Suspended Display' row, so the test measures only what this
            // run adds. COALESCE gives 0 when no such row exists yet.
            Func<long> loggedSeconds = () => (long)Database.Query(
                "SELECT COALESCE(SUM(Seconds), 0) FROM tblOccurances WHERE Occurance = 'Suspended Display'").Rows[0][0];
            long logged = loggedSeconds();
            int savingsTime = idle.SavingsTime;
            double saved = scheme.TotalkWhSaved;
            int displayTime = ess.PowerDownDisplayTime;
            try
            {
                // The previous display time is kept in displayTime and restored in finally.
                ess.PowerDownDisplayTime = 10;
                // Marking the user idle before ProcessEnergyScheme is expected to switch the
                // display off, which shows as a watt usage of 0.
                idle.UserWasIdle = true;
                scheme.ProcessEnergyScheme();
                Assert.Equal(0, scheme.CurrentWattUsage);
                Thread.Sleep(2500);
                // Input after 2.5 s is expected to bring the usage back to the monitor's wattage,
                // PowerPCMonitor.
                Xdotool("mousemove 30 30");
                Assert.Equal(ess.PowerPCMonitor, scheme.CurrentWattUsage);
                // ts is measured from SuspendTime before the handler runs, so it is the lower
                // bound of what the handler counts. For example, with 2.6 s elapsed, (int) gives
                // 2, and SavingsTime must grow by 2 or 3.
                TimeSpan ts = DateTime.Now - scheme.SuspendTime;
                // The form is built without its timers, so the handler is invoked by reflection
                // with the arguments its timer event would pass.
                using (FrmMonitorMain monitor = MonitorForm(TimeSpan.Zero))
                    Call(monitor, "timerenergyscheme_Elapsed", null, EventArgs.Empty);

                Assert.False(idle.UserWasIdle);
                Assert.InRange(idle.SavingsTime - savingsTime, (int)ts.TotalSeconds, (int)ts.TotalSeconds + 1);
                // The handler logs 0 to 13 seconds more.
                long seconds = loggedSeconds() - logged;
                // Convert.ToInt32 rounds where the cast above truncates, and the upper bound
                // allows the 13 extra seconds plus one for rounding. For example, 2.6 s gives a
                // range of 3 to 17.
                Assert.InRange(seconds, Convert.ToInt32(ts.TotalSeconds), Convert.ToInt32(ts.TotalSeconds) + 14);
                // The saving must lie between CalculateSavings at one second below and one second
                // above the logged seconds, at the monitor's wattage.
                Assert.InRange(scheme.TotalkWhSaved - saved, ESSaverFunctions.Instance.CalculateSavings(seconds - 1, ess.PowerPCMonitor).KWH,
                    ESSaverFunctions.Instance.CalculateSavings(seconds + 1, ess.PowerPCMonitor).KWH);
            }
            finally
            {
                ess.PowerDownDisplayTime = displayTime;
            }
        }

        [Fact]
        public void ApplicationUnusedPastTheThresholdIsSuspendedAndCounted()
        {
            Process first = Process.Start("xmessage", "-title EssFirst first");
            Process second = Process.Start("xmessage", "-title EssSecond second");
            try
            {
                // With a threshold of 0, one second out of focus is enough for an application to
                // pass it.
                var monitor = new UserProcessMonitor(0);
                // --sync waits until the window exists and has focus. Each Update records the
                // focused application, so the list holds EssFirst, then EssSecond.
                Xdotool("search --sync --name ^EssFirst$ windowfocus --sync %1");
                monitor.Update();
                Xdotool("search --sync --name ^EssSecond$ windowfocus --sync %1");
                monitor.Update();
                Thread.Sleep(1000);
                // At Suspend, EssFirst has been out of focus for about a second while EssSecond
                // still has focus, so only the first is expected to be Suspended.
                monitor.Suspend();

                var applications = monitor.activeApplications.ApplicationList;
                Assert.Equal(2, applications.Count);
                Assert.Equal("EssFirst", applications[0].ApplicationName);
                Assert.Equal(ApplicationStatus.Suspended, applications[0].Status);
                Assert.Equal(ApplicationStatus.Active, applications[1].Status);
                // Focusing EssFirst again is expected to make it Active and to leave a positive
                // saving for the time it was suspended.
                Xdotool("search --sync --name ^EssFirst$ windowfocus --sync %1");
                monitor.Update();
                Assert.Equal(ApplicationStatus.Active, applications[0].Status);
                Assert.True(monitor.CalculateActiveApplicationSavings() > 0);
            }
            finally
            {
                // Both xmessage windows are killed even when an assertion fails.
                first.Kill();
                second.Kill();
            }
        }
    }
}
