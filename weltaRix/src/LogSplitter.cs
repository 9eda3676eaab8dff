/*
 * Buffers the bytes passed to AddLog, and GetRec takes whole frames out one at a time, so a frame
 * split across several AddLog calls comes out once its last byte has arrived.
 */
using System;

namespace weltaRix
{
    /// <summary>
    /// .scnファイルから読んだバイト列を "GSCN" で始まるフレームに切り分ける。
    /// フレーム長は 12 + data_size(オフセット4のビッグエンディアン値)、header_size(オフセット8)が9なら8056。
    /// </summary>
    public class LogSplitter
    {
        private byte[] buf = new byte[65536];
        private int start;
        private int end;

        public void AddLog(byte[] log)
        {
            int n = end - start;
            // When the new bytes will not fit after end, the unread bytes move to the front: into
            // the same buffer if the total fits, otherwise into a new one at least twice as large.
            if (end + log.Length > buf.Length)
            {
                byte[] nb = (n + log.Length > buf.Length) ? new byte[Math.Max(buf.Length * 2, n + log.Length)] : buf;
                Buffer.BlockCopy(buf, start, nb, 0, n);
                buf = nb; start = 0; end = n;
            }
            Buffer.BlockCopy(log, 0, buf, end, log.Length);
            end += log.Length;
        }

        /// <summary>
        /// 次の完全なフレーム(同期語からCRCまで)を返す。揃っていなければnull。同期語の前のバイトは捨てる。
        /// </summary>
        public byte[] GetRec()
        {
            // The loop stops when fewer than 4 bytes remain, keeping a possibly split sync word
            // for a later call.
            while (end - start >= 4 && !(buf[start] == 'G' && buf[start + 1] == 'S' && buf[start + 2] == 'C' && buf[start + 3] == 'N'))
            {
                start++;
            }
            if (end - start < 12)
            {
                return null;
            }
            // If the header_size word is 9, the frame is 8056 bytes whatever data_size says;
            // otherwise a data_size of 100 gives a 112-byte frame.
            long len = (buf[start + 8] << 24 | buf[start + 9] << 16 | buf[start + 10] << 8 | buf[start + 11]) == 9
                ? 8056
                : 12 + (long)(uint)(buf[start + 4] << 24 | buf[start + 5] << 16 | buf[start + 6] << 8 | buf[start + 7]);
            if (end - start < len)
            {
                return null;
            }
            byte[] rec = new byte[len];
            Buffer.BlockCopy(buf, start, rec, 0, (int)len);
            start += (int)len;
            return rec;
        }
    }
}
