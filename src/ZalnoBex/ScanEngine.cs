using System;
using System.Windows.Forms;

namespace ZalnoBex
{
    /// <summary>
    /// Setup is the only state in which ScanInstance accepts engines; Cancelled blocks Start until
    /// Reset is called.
    /// </summary>
    public enum ScanStatus
    {
        Setup, Scanning, Done, Cancelled
    }

    public class ScanEngineGotItemEventArgs : EventArgs
    {
        public ScanResultItem Item;
    }

    public delegate void ScanEngineGotItemDelegate(object source, ScanEngineGotItemEventArgs e);

    public interface IScanEngine
    {
        /// <summary>
        /// Version of the engine
        /// </summary>
        Version Version { get; }

        /// <summary>
        /// Name of the engine
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Status of the scan engine
        /// </summary>
        ScanStatus Status { get; }

        /// <summary>
        /// Quick count of the items to scan
        /// </summary>
        Int32 Count();

        /// <summary>
        /// Count of the items to scan, accurate if required
        /// </summary>
        Int32 Count(bool MustBeAccurate);

        /// <summary>
        /// sets up and scans
        /// </summary>
        void Scan();

        /// <summary>
        /// ScanInstance calls this on the running engine, then waits up to two seconds before
        /// aborting the scan thread.
        /// </summary>
        void Cancel();

        /// <summary>
        /// Get the results from the scan
        /// </summary>
        ScanResult GetResult();

        /// <summary>
        /// Each raise advances ScanInstance progress by one, even when Item is null; only non-null
        /// items are passed on.
        /// </summary>
        event ScanEngineGotItemDelegate ScanEngineGotItem;
    }
}
