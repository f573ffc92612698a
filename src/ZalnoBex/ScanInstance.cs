/*
 * Runs every registered IScanEngine in turn on a background thread, stores each engine's
 * ScanResult under its name, turns per-item events into percentage progress, and writes the
 * results as XML. Status moves from Setup to Scanning, then to Done or Cancelled. Engines can be
 * registered only in Setup and results read only in Done. Start resets from Done but refuses to
 * run after Cancelled until Reset is called. The item total comes from each engine's quick Count
 * and is the divisor for progress. Status, the cancel flag and the current engine are written from
 * both the caller's thread and the scan thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Xml;

namespace ZalnoBex
{
    /// <summary>
    /// Raised after each engine. Result is null when the cancel flag was set before the engine's
    /// results were collected.
    /// </summary>
    public class ScanEngineCompleteEventArgs : EventArgs
    {
        public IScanEngine Engine;
        public ScanResult Result;
        public bool Cancelled;
    }

    public class ScanProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Whole percentage from 0 to 100.
        /// </summary>
        public int progress;
    }

    /// <summary>
    /// Deals with carrying out operating system scans
    /// </summary>
    /// <example>
    /// Usage:
    /// ScanInstance scanengine = new ScanInstance();
    /// //register your scan engines
    /// scanengine.RegisterEngine(new ModuleAgeScanner());
    /// //attach event handler although this is optional
    /// scanengine.ScanProgressUpdated += new ScanInstance.ScanProgressDelegate(scanengine_ScanProgressUpdated);
    /// //OPTIONAL
    /// scanengine.GetNumberOfItems()
    /// //start the scan
    /// scanengine.Start();
    /// ** the issues arrises when calling start would block untill completion therefore it is done asynchronously
    /// </example>

    public sealed class ScanInstance : IDisposable
    {
        /// <summary>
        /// OS codes returned by GetOsVersion and written to the operatingsystem attribute.
        /// </summary>
        public const string RS_OS_WINME = "1";
        public const string RS_OS_WIN2K = "2";
        public const string RS_OS_WINNT = "3";
        public const string RS_OS_WINXP = "4";
        public const string RS_OS_WINVISTA = "6";
        public const string RS_OS_WIN98 = "8";
        public const string RS_OS_WINXP64 = "5";
        public const string RS_OS_WINVISTA64 = "9";

        /// <summary>
        /// Filled in when the scan thread starts; before that, SerializeToXML writes it as empty.
        /// </summary>
        private string m_OsVersion = "";

        public delegate void ScanEngineCompleteDelegate(object source, ScanEngineCompleteEventArgs e);
        public event ScanEngineCompleteDelegate ScanEngineComplete;

        public event EventHandler ScanInstanceComplete;
      
        public delegate void ScanProgressDelegate(object source, ScanProgressEventArgs e);
        public event ScanProgressDelegate ScanProgressUpdated;

        public event ScanEngineGotItemDelegate GotItem;

        //control
        private bool m_CancelThread;
        /// <summary>
        /// The scan thread started by Start; Cancel aborts it if the current engine does not return
        /// within the wait.
        /// </summary>
        private Thread m_ActiveThread;

        //feedback
        private ScanStatus m_ScanStatus;
        /// <summary>
        /// Sum of each engine's quick Count. Start computes it when it is zero and returns false if
        /// it is still zero.
        /// </summary>
        private int m_TotalNumberOfItems;
        /// <summary>
        /// Items reported by engine events so far, including null items. It can exceed the total
        /// when a quick count is low.
        /// </summary>
        private int m_ScanProgress;

        //used to store the engines we have
        private Dictionary<String, IScanEngine> m_engines;

        //results by engine name
        private Dictionary<String, ScanResult> m_Results;

        //Currently scanning
        private IScanEngine m_CurrentlyScanning;

        //returns the state of the scan
        public ScanStatus ScanStatus
        {
            get { return m_ScanStatus; }
        }

        //total number of items which need to be scanned (or the total quick)
        public int TotalNumberOfItems
        {
            get { return m_TotalNumberOfItems; }
        }

        //scan progress (here for updating progress bars)
        public int ScanProgress
        {
            // Percentage of counted items; 50 of 200 gives 25. Capped at 100 like the event value,
            // and 0 before anything is counted.
            get { return (m_TotalNumberOfItems == 0) ? 0 : Math.Min(100, (int)((float)m_ScanProgress / (float)m_TotalNumberOfItems * 100)); }
        }

        /// <summary>
        /// Reset does not recreate the engine dictionary, so registrations made after construction
        /// survive later Reset calls.
        /// </summary>
        internal ScanInstance()
        {
            Init();
            Reset();
        }

        /// <summary>
        /// Treats the presence of SOFTWARE\Wow6432Node as 64-bit. On Win32Windows 4.x, minors up to
        /// 89 map to RS_OS_WIN98 and 90 maps to RS_OS_WINME. On NT, 5.0, 5.x and 6.x map to the
        /// codes below. Any other combination returns "".
        /// </summary>
        private string GetOsVersion()
        {
            Microsoft.Win32.RegistryKey Wow6432Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node");
            bool Is64Bit = false;
            if (Wow6432Key != null)
            {
                Is64Bit = true;
                Wow6432Key.Close();
            }

            OperatingSystem osInfo = Environment.OSVersion;

            switch (osInfo.Platform)
            {
                case PlatformID.Win32Windows:

                    if (osInfo.Version.Major == 4 && osInfo.Version.Minor <= 9)
                        return RS_OS_WIN98;

                    if (osInfo.Version.Major == 4 && (osInfo.Version.Minor >= 10 &&
                        osInfo.Version.Minor <= 89))
                        return RS_OS_WIN98;

                    if (osInfo.Version.Major == 4 && osInfo.Version.Minor <= 90)
                        return RS_OS_WINME;
                    break;
                case PlatformID.Win32NT:

                    if (osInfo.Version.Major == 4)
                        return RS_OS_WINNT;

                    if (osInfo.Version.Major == 5 && osInfo.Version.Minor == 0)
                        return RS_OS_WIN2K;

                    if (osInfo.Version.Major == 5 && osInfo.Version.Minor > 0)
                        if (Is64Bit)
                            return RS_OS_WINXP64;
                        else
                            return RS_OS_WINXP;

                    if (osInfo.Version.Major == 6)
                        if (Is64Bit)
                            return RS_OS_WINVISTA64;
                        else
                            return RS_OS_WINVISTA;

                    break;
            }

            return "";
        }

        /// <summary>
        /// Register your scan engine with the Scan instance
        /// </summary>
        /// <param name="engine">the engine to register</param>
        public void RegisterEngine(IScanEngine engine)
        {
            // Once a scan has started, the engine set is fixed until Reset.
            if (m_ScanStatus != ScanStatus.Setup)
            {
                throw (new ApplicationException("RegisterEngine can only be called during the instance setup phase"));
            }

            // An engine with the same Name replaces the earlier one, and its handler is detached
            // so an engine registered twice reports each item once.
            if (m_engines.ContainsKey(engine.Name))
            {
                m_engines[engine.Name].ScanEngineGotItem -= new ScanEngineGotItemDelegate(engine_ScanEngineGotItem);
                m_engines.Remove(engine.Name);
            }

            m_engines.Add(engine.Name, engine);
            engine.ScanEngineGotItem += new ScanEngineGotItemDelegate(engine_ScanEngineGotItem);
        }

        //scanned the current item, increases the progress by 1 for you
        void engine_ScanEngineGotItem(object source, ScanEngineGotItemEventArgs e)
        {
            // Progress is raised only when the whole percent changes. With a total of 200, the
            // first item gives 0 and the second gives 1, so the event fires on the second item.
            int old_progress = (int)((float)m_ScanProgress / (float)m_TotalNumberOfItems * 100);

            m_ScanProgress++;
            int progress = (int)((float)m_ScanProgress / (float)m_TotalNumberOfItems * 100);
            // Capped because quick counts can be lower than the items actually reported.
            if (progress > 100) { progress = 100; }
            if ((ScanProgressUpdated != null) && (old_progress != progress))
            {
                ScanProgressEventArgs e1 = new ScanProgressEventArgs();
                e1.progress = progress;
                                
                ScanProgressUpdated(this, e1);
            }

            // Null items still count toward progress but are not forwarded to GotItem.
            if ((GotItem != null) && (e.Item != null))
            {
                GotItem(this, e);
            }
        }

        private void Init()
        {
            m_engines = new Dictionary<String, IScanEngine>();
        }

        /// <summary>
        /// Resets the scan instance for a new scan, scan must not be in progress
        /// </summary>
        public void Reset()
        {
            // Reset keeps the registered engines and clears only scan state and results.
            if (m_ScanStatus == ScanStatus.Scanning)
            {
                throw (new ApplicationException("Reset cannot be called during a scan, call cancel first"));
            }

            m_ScanStatus = ScanStatus.Setup;
            m_TotalNumberOfItems = 0;
            m_ScanProgress = 0;
            m_CurrentlyScanning = null;
            m_Results = null;

            m_ActiveThread = null;
            m_CancelThread = false;
        }

        /// <summary>
        /// Uses each engine's quick Count, not the accurate one, and recomputes the total from
        /// zero.
        /// </summary>
        public void GetNumberOfItems()
        {
            m_TotalNumberOfItems = 0;
            foreach (IScanEngine engine in m_engines.Values)
            {
                m_TotalNumberOfItems = m_TotalNumberOfItems + engine.Count();
            }
        }

        /// <summary>
        /// Starts the scanning proccess
        /// </summary>
        public bool Start()
        {
            // Starting again after Done discards the previous results through Reset.
            if (m_ScanStatus == ScanStatus.Done)
            {
                Reset();
            }
            if (m_ScanStatus == ScanStatus.Scanning)
            {
                throw (new ApplicationException("Scan already in progress"));
            }
            if (m_ScanStatus == ScanStatus.Cancelled)
                throw (new ApplicationException("Scan was already cancelled"));

            // A total computed earlier through GetNumberOfItems is reused instead of being counted
            // again.
            if (m_TotalNumberOfItems == 0)
                GetNumberOfItems();

            // When no engine has any items, no thread is started and the status stays Setup.
            if (m_TotalNumberOfItems != 0 )
            {
                // Start returns at once; status becomes Scanning here, before the thread runs, so a
                // Cancel right after Start is not lost.
                m_CancelThread = false;
                m_ScanStatus = ScanStatus.Scanning;
                m_ActiveThread = new Thread(new ThreadStart(ScanFunc));
                m_ActiveThread.Start();
                return true;
            }
            else
            {
                    return false;
            }
        }

        /// <summary>
        /// Cancels a scan (thread needs to detect this and stop itself, async)
        /// </summary>
        public void Cancel()
        {
            // In Done or Setup there is nothing to cancel, and the status is left unchanged.
            if (m_ScanStatus == ScanStatus.Done)
                return;

            if (m_ScanStatus == ScanStatus.Setup)
                return;

            if (m_ScanStatus == ScanStatus.Scanning)
            {
                if (m_CurrentlyScanning != null)
                {
                    // Set first, so ScanFunc sees it whenever the engine returns.
                    m_CancelThread = true;
                    m_CurrentlyScanning.Cancel();
                    // Polls continuously for up to two seconds, waiting for ScanFunc to clear
                    // m_CurrentlyScanning after the engine returns.
                    DateTime deadline = DateTime.Now.AddSeconds(2);
                    while (deadline > DateTime.Now)
                    {
                        // On this path the status is still Scanning; ScanFunc sets Cancelled
                        // itself when it sees the flag.
                        if (m_CurrentlyScanning == null)
                        {
                            m_CurrentlyScanning = null;
                            m_CancelThread = true;
                            return;
                        }
                    }
                    if (m_CurrentlyScanning != null)
                    {
                        // The engine did not return in time, so the thread is aborted and
                        // Cancelled is set here, because ScanFunc will not reach its own status
                        // change.
                        m_ActiveThread.Abort();
                        m_CancelThread = true;
                        m_ScanStatus = ScanStatus.Cancelled;
                        return;
                    }
                }
                else
                {
                    // Between engines only the flag is set; ScanFunc stops after the engine it is
                    // on.
                    m_CancelThread = true;
                    return;
                }
            }

            // Reached only when the status is already Cancelled.
            m_ScanStatus = ScanStatus.Cancelled;
        }

        /// <summary>
        /// Returns the results for this scan
        /// </summary>
        public Dictionary<String, ScanResult> GetResults()
        {
            // Keyed by engine name, holding one entry per engine that completed before any
            // cancellation.
            if (m_ScanStatus != ScanStatus.Done)
                throw (new ApplicationException("GetResults is only accessible when scanstatus is done"));

            return m_Results;
        }

        /// <summary>
        /// Runs on the scan thread, so every event handler is called on that thread. Engines run in
        /// the dictionary's enumeration order.
        /// </summary>
        private void ScanFunc()
        {
            m_Results = new Dictionary<String, ScanResult>();

            m_OsVersion = GetOsVersion();

            foreach (IScanEngine engine in m_engines.Values)
            {
                m_CurrentlyScanning = engine;

                // An engine reached after cancellation is not scanned, but it still raises
                // ScanEngineComplete with Cancelled true and a null Result.
                if (!m_CancelThread)
                    engine.Scan();

                m_CurrentlyScanning = null;

                ScanResult result = null;
                if (!m_CancelThread)
                {
                    lock (this)
                    {
                        result = engine.GetResult();
                        // Names are unique here because RegisterEngine replaces an engine that has
                        // the same Name.
                        m_Results.Add(engine.Name, result);
                    }
                }
                if (this.ScanProgressUpdated != null)
                {
                    ScanProgressEventArgs e1 = new ScanProgressEventArgs();
                    // Uses the capped ScanProgress property, so this per-engine event can repeat a
                    // value already sent.
                    e1.progress = ScanProgress;
                    ScanProgressUpdated(this, e1);
                }

                if (this.ScanEngineComplete != null)
                {
                    ScanEngineCompleteEventArgs e = new ScanEngineCompleteEventArgs();
                    e.Engine = engine;
                    e.Result = result;
                    e.Cancelled = m_CancelThread;
                    ScanEngineComplete(this, e);
                }

                // Cancellation is noticed only after the current engine's completion event, and
                // the remaining engines are skipped.
                if (m_CancelThread)
                {
                    m_ScanStatus = ScanStatus.Cancelled;
                    return;
                }
            }

            // ScanInstanceComplete is raised only on a full run, and it passes null as its
            // EventArgs.
            m_ScanStatus = ScanStatus.Done;
            if (this.ScanInstanceComplete != null)
                this.ScanInstanceComplete(this, null);
        }

        /// <summary>
        /// Outputs an XML representation of this scan
        /// </summary>
        public string SerializeToXML()
        {
            string blank_item = "<ScanInstance></ScanInstance>";
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(blank_item);

            XmlAttribute root = doc.CreateAttribute("guid");
            root.Value = Guid.NewGuid().ToString();
            doc.DocumentElement.Attributes.Append(root);

            XmlAttribute scancount = doc.CreateAttribute("scannercount");
            // Counts registered engines, not results, so a cancelled scan can list more scanners
            // than it has ScanResults children.
            scancount.Value = this.m_engines.Count.ToString();
            doc.DocumentElement.Attributes.Append(scancount);

            XmlAttribute proc = doc.CreateAttribute("protocol");
            proc.Value = "2.0";
            doc.DocumentElement.Attributes.Append(proc);

            XmlAttribute os = doc.CreateAttribute("operatingsystem");
            os.Value = m_OsVersion;
            doc.DocumentElement.Attributes.Append(os);

            foreach (ScanResult Result in m_Results.Values)
            {
                if (Result != null)
                {
                    doc.DocumentElement.AppendChild(Result.SerializeToXML(doc));
                }
            }
            return doc.OuterXml;
        }

        #region IDisposable Members

        /// <summary>
        /// Cancels a running scan; in any other status it does nothing.
        /// </summary>
        public void Dispose()
        {
            if (m_ScanStatus == ScanStatus.Scanning)
                Cancel();
        }

        #endregion
    }
}
