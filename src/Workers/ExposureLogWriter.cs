/*
 * Writes exposure trace text to a log file that exists only while tracing is on and is replaced by
 * a new file once it passes the size limit. Initialize opens the first file. The WriteLine
 * overloads and Flush append under one lock. Refresh rotates the file and marks the start of each
 * repeat, and Close ends tracing so later writes are dropped.
 */
using System;
using System.IO;
using System.Text;
using AT.Misc;

namespace AT.Workflow.Workers
{
	public class ExposureLogWriter:IExposureLogWriter
	{
		#region Fields

		private bool _trace;
		private readonly object syncObject = new object();
		/// <summary>
		/// 100 MiB, that is 100 × 1024 × 1024 bytes.
		/// </summary>
		protected const int MAX_LOG_LENGTH = 104857600;//100M
		protected StreamWriter logWriter;
		/// <summary>
		/// Counter placed in each file name and increased for every file opened; past 999 the "000"
		/// format simply prints more digits.
		/// </summary>
		protected int logWriterIndex;

        private string shortFileName;

        private string workPath;

        #endregion

		#region Properties

		public bool Trace
		{
			get{return this._trace;}
		}

		public string WorkPath
        {
            get
            {
                return this.workPath;
            }
        }
        #endregion

        #region IExposureLogWriter Members
        public void Initialize(bool trace, string path, string shortName)
		{
			this._trace = trace;
			if (this._trace)
			{
                // Each character not allowed in a file name is replaced with '_' so the short name
                // can be used in the path.
                char[] invalidCharArr = Path.GetInvalidFileNameChars();
				this.workPath = path;
                foreach (char invalidChar in invalidCharArr)
                {
                    shortName = shortName.Replace(invalidChar, '_');
                }
				this.shortFileName = shortName;
                // The file name joins the cleaned short name, the time and a three-digit counter,
                // e.g. "job.14_03_22.000.log", so rotations within the same second still differ.
                this.logWriter = new StreamWriter(string.Format(@"{0}\{1}.{2}.{3}.log", path, shortName, DateTime.Now.ToString("HH_mm_ss"), (this.logWriterIndex++).ToString("000")), false, Encoding.Default);
				// AutoFlush pushes each line to the file at once, so the log stays current even if
				// the process ends without Close.
				this.logWriter.AutoFlush = true;
			}
			else
			{
				// With tracing off no file is created, and every write method returns without
				// output.
				this.logWriter = null;
			}
		}
       
        public void WriteLine(string msg, params object[] args)
		{
			if (this._trace)
			{
				lock (this.syncObject)
				{					
                    if (this.logWriter != null)
					    this.logWriter.WriteLine(msg, args);
				}
			}
		}

        public void WriteLine(string msg)
        {
            if (this._trace)
            {
                lock (this.syncObject)
                {
                    if (this.logWriter != null)
                        this.logWriter.WriteLine(msg);
                }
            }
        }

        public void WriteLine(string msg, Object args)
        {
            if (this._trace)
            {
                lock (this.syncObject)
                {
                    if (this.logWriter != null)
                        this.logWriter.WriteLine(msg, args);
                }
            }
        }

        public void Close()
		{
			lock (this.syncObject)
			{
                if (this.logWriter != null)
                {
                    // Clearing the trace flag makes the WriteLine and Flush overloads skip output
                    // from here on, before the writer itself is released.
                    this._trace = false;
                    this.logWriter.Close();
                    this.logWriter = null;
                }
			}
		}

		public void Flush()
		{
			if (this._trace)
			{
				lock (this.syncObject)
				{
					if (this.logWriter != null)
					{
						this.logWriter.Flush();
					}
				}
			}
		}

		public void Refresh(int currentRepeat)
		{
			if (this.logWriter != null)
			{
				lock (this.syncObject)
				{
					// Size is checked only when Refresh is called, so a file can grow past the
					// limit by whatever is written between calls; the new file takes the next
					// counter value.
					if (this.logWriter.BaseStream.Length > MAX_LOG_LENGTH)
					{
						this.logWriter.Close();
                        this.logWriter = new StreamWriter(string.Format(@"{0}\{1}.{2}.{3}.log", this.workPath, this.shortFileName, DateTime.Now.ToString("HH_mm_ss"), (this.logWriterIndex++).ToString("000")), false, Encoding.Default);
						this.logWriter.AutoFlush = true;
					}
					this.logWriter.WriteLine(DateTime.Now.ToLongTimeString() + " =====>>>> " + currentRepeat.ToString() + " BEGINNING...");
				}
			}
		}
		#endregion
	}
}
