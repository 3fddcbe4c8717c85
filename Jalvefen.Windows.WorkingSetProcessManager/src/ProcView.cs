/*
 * Wraps a Process so the grid can bind to three plain columns, ENV, Name and PID, while
 * SourceProcess keeps the live object used for reading and changing the limits.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

namespace Jalvefen.Windows.WorkingSetProcessManager
{
    public class ProcView
    {
        public string ENV
        {
            get
            {
                if (this.SourceProcess == null)
                {
                    return "";
                }
                try
                {
                    // Checks the upper-cased path of the first module for the folder segments, in
                    // the order shown, and returns the first match or a fixed fallback label; any
                    // exception while reading the modules gives an empty string.
                    return SourceProcess.Modules[0].FileName.ToUpper().Contains(@"\CAR\") ? "CAR" :
                            SourceProcess.Modules[0].FileName.ToUpper().Contains(@"\TRUCK\") ? "TRUCK" :
                            SourceProcess.Modules[0].FileName.ToUpper().Contains(@"\BIKE\") ? "BIKE" :
                            SourceProcess.Modules[0].FileName.ToUpper().Contains(@"\MARINE\") ? "MARINE" :
                            SourceProcess.Modules[0].FileName.ToUpper().Contains(@"\AGRI\") ? "AGRI" : "BOH!";
                }
                catch
                {
                    return "";
                }
            }
        }

        public String Name
        {
            get 
            {
                if (this.SourceProcess == null)
                {
                    return "";
                }
                return this.SourceProcess.ProcessName; 
            }
        }
        public Int32 PID 
        {
            get 
            {
                if (this.SourceProcess == null)
                {
                    return -1;
                }
                return this.SourceProcess.Id; 
            }
        }
        /// <summary>
        /// Hidden from data binding, so the grid does not generate a column for it.
        /// </summary>
        [Browsable(false)]
        public Process SourceProcess { get; private set; }

        public ProcView(Process srcProc)
        {
            this.SourceProcess = srcProc;
        }
    }
}
