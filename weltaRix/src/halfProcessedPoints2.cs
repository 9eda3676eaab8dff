/*
 * Stores and reloads processed scan points as a flat binary file of fixed-size records.
 * openForWrite creates the file, asking the user before replacing an existing one, and write then
 * appends one record per call. openForRead, read and rewind walk the file back in the same field
 * order, and each close method releases the streams. The stream, writer and reader are static, so
 * every instance shares them and only one file can be open at a time. Each record is two Int32 and
 * eight Double values, 72 bytes.
 */
using System;
using System.IO;
using System.Windows.Forms;
namespace weltaRix
{
    public class halfProcessedPoints2
    {
        public string filename;
        private static FileStream fs;
        private static BinaryWriter bw;
        private static BinaryReader br;
        /// <summary>
        /// Number of records written since the last openForWrite; nothing in this class reads it.
        /// </summary>
        private long sn;
        private bool isOpenForWrite;
        private bool isOpenForRead;
        /// <summary>
        /// write and read store the fields one by one in declaration order, not through
        /// serialization, so any new field must be added to both at the same position.
        /// </summary>
        [Serializable]
        public struct halfProcessedPoint2
        {
            /// <summary>
            /// 出力ファイルの番号
            /// </summary>
            public int outputId;
            /// <summary>
            /// 受光強度
            /// </summary>
            public int intensity;
            /// <summary>
            /// 走査角度
            /// </summary>
            public double radian;
            /// <summary>
            /// 距離(mm)
            /// </summary>
            public double lengthInMm;

            /// <summary>
            /// 対地角度(roll角)
            /// </summary>
            public double roll_deg;
            /// <summary>
            /// 対地角度(pitch角)
            /// </summary>
            public double pitch_deg;
            /// <summary>
            /// 対地角度(head角)
            /// </summary>
            public double heading_deg;
            /// <summary>
            /// INSによる位置座標(X)
            /// </summary>
            public double ins_x;
            public double ins_y;
            public double ins_z;
        }

        public halfProcessedPoints2(string fname)
        {
            this.filename=fname;
            this.sn = 0;
            this.isOpenForWrite = false;
            this.isOpenForRead = false;
        }
        public bool openForWrite()
        {
            if(File.Exists(filename))
            {
                // Yes deletes the old file before it is recreated; No leaves it untouched and
                // reports failure to the caller.
                if(MessageBox.Show(weltaRix.languageManager.getStr("AdjustmentFileExistOverwriteQ_en"),weltaRix.languageManager.getStr("NoImuDataInFolder_en"),MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
                {
                    File.Delete(filename);
                }
                else
                {
                    return false;//やめる
                }
                
            }
            fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
            bw = new BinaryWriter(fs);
            this.sn = 0;
            this.isOpenForWrite = true;
            return true;
        }

        public void write(halfProcessedPoints2.halfProcessedPoint2 hp2)
        {
            // Records passed while the file is not open for writing are dropped silently.
            if(this.isOpenForWrite==true)
            {

                this.sn++;
                //outputId
                bw.Write(hp2.outputId);
                bw.Write(hp2.intensity);
                bw.Write((Double)hp2.radian);
                bw.Write((Double)hp2.lengthInMm);
                bw.Write((Double)hp2.roll_deg);
                bw.Write((Double)hp2.pitch_deg);
                bw.Write((Double)hp2.heading_deg);
                bw.Write((Double)hp2.ins_x);
                bw.Write((Double)hp2.ins_y);
                bw.Write((Double)hp2.ins_z);
                // Flushing after every record keeps the file complete up to the last point
                // written, at the cost of one write to disk per point.
                bw.Flush();
            }
        }
        /// <summary>
        /// 書き込み終了
        /// </summary>
        public void closeForWrite()
        {
            if (this.isOpenForWrite==true)
            {
                bw.Close();
                fs.Close();
                this.isOpenForWrite = false;
            }
        }
        /// <summary>
        /// ファイルを読み込みモードで開く
        /// </summary>
        public void openForRead()
        {
            // If the file is missing nothing opens, and read then returns all-zero points.
            if(File.Exists(filename))
            {
                fs = new FileStream(filename, FileMode.Open);
                br = new BinaryReader(fs);
                this.isOpenForRead = true;
            }
        }
        /// <summary>
        /// 1点読み出し
        /// </summary>
        /// <returns></returns>
        public halfProcessedPoint2 read()
        {
            halfProcessedPoint2 p = new halfProcessedPoint2();
            // Past the end of the file the first ReadInt32 throws EndOfStreamException, so callers
            // must know the record count or catch it; the file length divided by 72 gives that
            // count.
            if(this.isOpenForRead==true)
            {
                p.outputId = br.ReadInt32();
                p.intensity = br.ReadInt32();
                p.radian = br.ReadDouble();
                p.lengthInMm = br.ReadDouble();
                p.roll_deg = br.ReadDouble();
                p.pitch_deg = br.ReadDouble();
                p.heading_deg = br.ReadDouble();
                p.ins_x = br.ReadDouble();
                p.ins_y = br.ReadDouble();
                p.ins_z = br.ReadDouble();
            }
            return p;
        }
        /// <summary>
        /// 読み込み完了
        /// </summary>
        public void closeForRead()
        {
            if (this.isOpenForRead == true)
            {
                br.Close();
                fs.Close();
            }
        }
        /// <summary>
        /// 読み込みポインタを最初に戻す
        /// </summary>
        public void rewind()
        {
            // Uses the shared reader directly, so openForRead must have succeeded first.
            br.BaseStream.Seek(0, SeekOrigin.Begin);
        }
        /// <summary>
        /// ファイル消去
        /// </summary>
        public void deleteFile()
        {
            File.Delete(this.filename);
        }
        public void saveHalfPoints(string saveFileName)
        {
        }
    }
    
}
