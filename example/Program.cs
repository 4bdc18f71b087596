/*
 * Runs a console walk-through of four parts of the library in turn: layered settings of a workflow
 * param, unit formatting and parsing, station and offset of points on an alignment, and a two-task
 * sequence driven by the task manager. Formatters.Instance, the settings layers and the task
 * manager are shared singletons, so the order of steps matters. Everything is kept under a fresh
 * temporary project path that Main deletes at the end. The exit code is 0 only when the sequence
 * finished.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using Brimeto.Notelib;
using Brimeto.Notelib.Units;
using Brimeto.TELMELIX.BlueBerryTask;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.Example
{
    /// <summary>The args of a stakeout workflow: one offset, stored in the project, site and work-order layers.</summary>
    internal class StakeoutArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// The param is bound to three settings layers, from the project through the site to the
        /// work order, under section Stakeout; Main reads the same name and section straight from
        /// each layer to show where a write landed.
        /// </summary>
        public static readonly DoubleParam Offset = new DoubleParam("LateralOffset",
            new ArgSettings(new ISettings[] { AllSiteSettings.Instance, SiteSettings.Instance, WOSettings.Instance }, "Stakeout"),
            1.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));

        public StakeoutArgs() { AddParam(Offset); }
    }

    /// <summary>Adds 1² + 2² + ... + n², one term per tick of the task manager.</summary>
    internal class SumOfSquaresTask : BlueBerryLoopTask
    {
        private readonly int m_n;
        private int m_i;
        private long m_sum;
        public SumOfSquaresTask(int n) { m_n = n; }
        /// <summary>
        /// Each call adds one term and returns true once the n-th term is in, so n = 10 takes 10
        /// calls and gives 1 + 4 + ... + 100 = 385. The cast to long comes before the multiply, so
        /// squaring an i above 46340 does not overflow int. For n of zero or less, the first call
        /// still adds 1 and returns true.
        /// </summary>
        public override bool ExecuteLoop() { m_i++; m_sum += (long)m_i * m_i; return m_i >= m_n; }
        public override void OnStopped() { Console.WriteLine("  task 1 (loop, {0} ticks): sum of squares 1..{0} = {1}", m_i, m_sum); }
    }

    /// <summary>Measures an alignment on a worker thread.</summary>
    internal class MeasureTask : BlueBerryThreadOnceTask
    {
        private readonly SCS900Polyline m_line;
        private double m_length, m_end;
        private int m_thread;
        public MeasureTask(SCS900Polyline line) { m_line = line; }
        /// <summary>
        /// The id stored here is compared in OnStopped with the id of the thread running OnStopped,
        /// so the printed flag is true when they differ.
        /// </summary>
        protected override void ThreadExecute() { m_thread = Thread.CurrentThread.ManagedThreadId; m_length = m_line.GetHLength(); m_end = m_line.GetStationEnd(); }
        public override void OnStopped()
        {
            Console.WriteLine("  task 2 (ran on a worker thread: {0}): alignment length {1:F3} m, end station {2:F3}",
                m_thread != Thread.CurrentThread.ManagedThreadId, m_length, m_end);
        }
    }

    /// <summary>Runs its tasks one after the other.</summary>
    internal class Sequence : BlueBerrySequenceTask
    {
        private readonly IBlueBerryTask[] m_tasks;
        public Sequence(params IBlueBerryTask[] tasks) { m_tasks = tasks; }
        public override void OnStarting()
        {
            // Links the tasks in constructor order: the first step goes into _nextStep and each
            // later one is chained to the step before it; with no tasks nothing is linked.
            BlueBerrySequenceTaskStep previous = null;
            foreach (IBlueBerryTask task in m_tasks)
            {
                BlueBerrySequenceTaskStep step = new BlueBerrySequenceTaskStep(task);
                if (previous == null) _nextStep = step; else previous.SetNextTask(step);
                previous = step;
            }
        }
        public override void OnStopped() { Console.WriteLine("  sequence finished"); }
    }

    internal static class Program
    {
        private static double Deg(double radians) { return radians * 180.0 / Math.PI; }

        private static int Main()
        {
            // Fixing the culture makes the F3 and F4 output and typed texts such as "250.5" use a
            // point as decimal separator on any machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            Console.OutputEncoding = new UTF8Encoding(false);
            string project = Path.Combine(Path.GetTempPath(), "telmelix-example-" + Guid.NewGuid().ToString("N").Substring(0, 8));

            Console.WriteLine("1. Settings layers");
            AllSiteSettings.ProjectPath = project;
            SiteSettings.Instance.SetSiteName("North Quarry");
            WOSettings.Instance.SetWOName("Road 7");
            Console.WriteLine("  project {0}, site {1}, work order {2}", project, SiteSettings.Instance.SiteName, WOSettings.Instance.WOName);
            StakeoutArgs args = new StakeoutArgs();
            new WorkflowArgsQuickModifier(args).SetDoubleValue(StakeoutArgs.Offset, 2.5);
            foreach (ISettings layer in StakeoutArgs.Offset.Settings.Settings)
            {
                double stored = 0;
                layer.ReadSetting(StakeoutArgs.Offset.Name, StakeoutArgs.Offset.Settings.Section, ref stored);
                Console.WriteLine("  stored {0} in {1}", stored, Path.GetFileName(((Settings)layer).Filename));
            }
            // This write goes to the work order layer only, bypassing the param, so ReloadParams
            // runs before ValueWithUnit is read.
            double ownValue = 3.75;
            ((ISettings)WOSettings.Instance).WriteSetting(StakeoutArgs.Offset.Name, StakeoutArgs.Offset.Settings.Section, ownValue);
            WorkflowManager.Instance.ReloadParams(WOSettings.Instance, StakeoutArgs.Offset);
            Console.WriteLine("  work order Road 7 given its own {0}: read back {1}", ownValue, StakeoutArgs.Offset.ValueWithUnit);
            // After the rename, this program has written nothing for Road 8, so the printed value
            // shows what the other layers yield.
            WOSettings.Instance.SetWOName("Road 8");
            WorkflowManager.Instance.ReloadParams(WOSettings.Instance, StakeoutArgs.Offset);
            Console.WriteLine("  new work order Road 8 falls back to the site: read back {0}", StakeoutArgs.Offset.ValueWithUnit);

            Console.WriteLine("2. Formatting and parsing in feet and degrees");
            Formatters formatters = Formatters.Instance;
            // One international foot is exactly 0.3048 m, so 123.456 m is about 405.039 ft before
            // the formatter rounds it.
            formatters.ChangeUnits(AngleUnits.Degrees, SurveyUnits.InternationalFeet, AzimuthFormats.Azimuth, GridCoordinate.Grid);
            IDoubleFormatter distance = formatters.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE);
            IDoubleFormatter angle = formatters.GetDoubleFormatter(DoubleFormatTypes.DFT_HA);
            Console.WriteLine("  distance 123.456 m shows as {0}; angle 0.8 rad shows as {1}", distance.ToString(123.456), angle.ToString(0.8));
            foreach (string typed in new[] { "250.5", "3 m" })
                Console.WriteLine("  distance typed \"{0}\" is {1:F4} m", typed, distance.FromString(typed));
            foreach (string typed in new[] { "123 45 30", "47°15'00\"" })
                Console.WriteLine("  angle typed \"{0}\" is {1:F6} rad = {2:F6}°", typed, angle.FromString(typed), Deg(angle.FromString(typed)));
            // Switching back to metres must come before part 3 fetches its station and offset
            // formatters, so those print in metres.
            formatters.ChangeUnits(AngleUnits.Degrees, SurveyUnits.Meters, AzimuthFormats.Azimuth, GridCoordinate.Grid);

            Console.WriteLine("3. Alignment: 100 m east from (0,0), then a left arc of radius 50 m to (150,50); start station 1000");
            SCS900Polyline alignment = new SCS900Polyline();
            alignment.AddSegment(new NLLineSegment(new NLLocation(0, 0), new NLLocation(100, 0), false, 0, 0));
            alignment.AddSegment(new NLArcSegment(new NLLocation(100, 0), new NLLocation(100, 50), new NLLocation(150, 50), true, false, 0, 0));
            alignment.SetStationOrigin(1000);
            IDoubleFormatter station = formatters.GetDoubleFormatter(DoubleFormatTypes.DFT_STATION);
            IDoubleFormatter offset = formatters.GetDoubleFormatter(DoubleFormatTypes.DFT_SIGNED_DISTANCE);
            // With station 1000 at the start, (40, 12.5) has its foot at (40, 0), station 1040,
            // 12.5 m left of travel. (150, 0) lies 50√2 ≈ 70.711 m from the arc centre (100, 50),
            // so its foot is about (135.355, 14.645), 20.711 m outside the arc, after π·50/4 ≈
            // 39.270 m of arc, at station about 1139.270.
            foreach (NLLocation point in new[] { new NLLocation(40, 12.5), new NLLocation(150, 0) })
            {
                if (alignment.StationOffsetOfPoint(point, out double sta, out double off, out NLLocation on, out SCS900PLineSegment segment))
                    Console.WriteLine("  point ({0}, {1}): station {2}, offset {3} ({4}), foot at ({5:F3}, {6:F3})",
                        point.x, point.y, station.ToString(sta), offset.ToString(off), off < 0 ? "left" : "right", on.x, on.y);
            }

            Console.WriteLine("4. BlueBerry tasks in sequence");
            Sequence sequence = new Sequence(new SumOfSquaresTask(10), new MeasureTask(alignment));
            BlueBerryTaskManager manager = BlueBerryTaskManager.GetInstance();
            int ticks = 0;
            try
            {
                sequence.Start();
                manager.AppendTask(sequence);
                manager.StartExecuting();
                DateTime end = DateTime.Now.AddSeconds(10);
                // Each pass is one manager tick plus a 1 ms sleep; the 10 second deadline ends the
                // loop even if the sequence never finishes, giving exit code 1.
                while (!sequence.IsFinished && DateTime.Now < end)
                {
                    manager.Execute();
                    ticks++;
                    Thread.Sleep(1);
                }
            }
            finally
            {
                // Runs even if a tick throws, so the shared manager is stopped and no longer holds
                // this sequence.
                manager.StopExecuting();
                manager.RemoveTask(sequence);
            }
            Console.WriteLine("  {0} after {1} manager ticks", sequence.IsFinished ? "done" : "NOT finished", ticks);

            Directory.Delete(project, true);
            File.Delete(project + NLSettings.ExtensionWithPeriod);
            return sequence.IsFinished ? 0 : 1;
        }
    }
}
