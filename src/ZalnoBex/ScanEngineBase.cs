/*
 * Turns an engine's setup, item and finish steps into a single blocking scan. Scan calls
 * SetupScan, then calls GetNextItem while MoreItemsAvaliable is true and no cancel has been
 * requested, then calls FinishScan. It collects the non-null items in a fresh ScanResult.
 * Subclasses supply only the abstract steps, while Status, Count and GetResult expose the state
 * that Scan keeps.
 */
using System;

namespace ZalnoBex
{
    /// <summary>
    /// Runs the setup, item and finish steps of an engine as an IScanEngine scan.
    /// </summary>
    public abstract class ScanEngineBase : IScanEngine
    {
        private ScanStatus m_Status = ScanStatus.Setup;
        private ScanResult m_Result;
        private bool m_Cancel;

        public event ScanEngineGotItemDelegate ScanEngineGotItem;

        public abstract void SetupScan();
        public abstract ScanResultItem GetNextItem();
        public abstract bool MoreItemsAvaliable { get; }
        public abstract void FinishScan();
        public abstract int GetNumberOfScanItems(bool MustBeAccurate);
        public abstract String EngineName { get; }

        public Version Version
        {
            get { return GetType().Assembly.GetName().Version; }
        }

        public string Name
        {
            get { return EngineName; }
        }

        public ScanStatus Status
        {
            get { return m_Status; }
        }

        public Int32 Count()
        {
            return GetNumberOfScanItems(false);
        }

        public Int32 Count(bool MustBeAccurate)
        {
            return GetNumberOfScanItems(MustBeAccurate);
        }

        public void Scan()
        {
            // The cancel flag and the result are reset on every run. A Cancel made before Scan
            // starts is therefore lost, and GetResult returns null until the first Scan.
            m_Cancel = false;
            m_Result = new ScanResult(this);
            m_Status = ScanStatus.Setup;
            SetupScan();
            m_Status = ScanStatus.Scanning;
            while (MoreItemsAvaliable && !m_Cancel)
            {
                ScanResultItem item = GetNextItem();
                if (item != null)
                    m_Result.AddResultItem(item);
                // The event fires for null items too, with Item set to null.
                if (ScanEngineGotItem != null)
                    ScanEngineGotItem(this, new ScanEngineGotItemEventArgs() { Item = item });
            }
            // FinishScan also runs after a cancel. An exception from any step leaves Status at
            // Setup or Scanning.
            FinishScan();
            m_Status = m_Cancel ? ScanStatus.Cancelled : ScanStatus.Done;
        }

        public void Cancel()
        {
            m_Cancel = true;
        }

        public ScanResult GetResult()
        {
            return m_Result;
        }
    }
}
