/*
 * Appends text lines to a file. A per-instance lock serialises writers, and each call opens and
 * closes the file, so every line is flushed when write returns.
 */
using System.IO;

namespace weltaRix
{
    public class processLog
    {
        private StreamWriter log;
        private string fname;
        private object logLock;

        public processLog(string _fname)
        {
            fname = _fname;
            logLock = new object();
            lock (logLock)
            {
                // Opening in append mode creates the file if it does not exist.
                log = new StreamWriter(fname, true);
                log.Close();
            }
            return;
        }

        ~processLog()
        {

        }

        public void write(string linestr)
        {
            lock (logLock)
            {
                log = new StreamWriter(fname, true);
                log.Close();
                log = new StreamWriter(fname, true);
                log.WriteLine(linestr);
                log.Close();
            }

            return;
        }

    }
}
