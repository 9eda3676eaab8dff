/*
 * Part of the main form that pulls event-mark timestamps out of a binary IMU or INS log, turns a
 * point by roll, pitch and heading, opens the report dialog and disposes form components.
 * getMarkTimes reads one stream in two passes: the first finds a leap-second value, and the second
 * converts each matching record's GPS week and milliseconds into a DateTime shifted by that value.
 * imuCalc chains three axis rotations through the quaternion helper. The report handler passes the
 * current settings into a modal documentEdit window and derives the workbook path from the
 * post-processed INS file path.
 */
using System;
using System.IO;
using DotSpatial.Projections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OpenTKLib
{
    public partial class IlsLiderProcessingMainForm : Form
    {
        #region "初期化処理"
        /// <summary>
        /// Scans the log twice. The first pass finds the first Id record and takes its leap-second
        /// offset, which it also hands back in sa. The second pass collects a time from every Id2
        /// record, shifted by that offset. A missing file or a truncated log gives a shorter list,
        /// not an error.
        /// </summary>
        private List<DateTime> getMarkTimes(string imuFilePath, out double sa)
        {
            // Default offset of -18 seconds, kept when the file holds no complete Id record.
            sa = -18;
            List<DateTime> markTimes = new List<DateTime>();

            byte recievedbyte = 0;

            byte[] Id = new byte[] { 0xAA, 0x44, 0x12, 0x1C, 0x65, 0x00 };
            byte[] Id2;
            // The header searched for in the second pass depends on the extension, compared
            // case-insensitively, so ".INS" selects the same header as ".ins".
            if (Path.GetExtension(imuFilePath).ToLower() == ".ins")
            {
                Id2 = new byte[] { 0xAA, 0x44, 0x12, 0x1C, 0x6A, 0x04 };
            }
            else
            {
                Id2 = new byte[] { 0xAA, 0x44, 0x12, 0x1C, 0x68, 0x02 };
            }
            weltaRix.gpsCalc gpsCalc = new weltaRix.gpsCalc();
            using (var reader = new BinaryReader(File.OpenRead(imuFilePath)))
            {
                while (true)
                {
                    try
                    {
                        bool correct;

                        // After a mismatch, recievedbyte holds the byte that broke the match, so
                        // if that byte is itself the header's first byte, the scan restarts from
                        // it rather than skipping past it.
                        while (recievedbyte != Id[0])
                        {
                            recievedbyte = reader.ReadByte();
                        }
                        correct = true;
                        for (int i = 1; i < Id.Length; i++)
                        {
                            recievedbyte = reader.ReadByte();
                            if (recievedbyte != Id[i])
                            {
                                correct = false;
                                break;
                            }
                        }
                        if (correct)
                        {
                            // Skips the 42 bytes between the header and the 8-byte double that
                            // holds the leap-second value.
                            for (int i = 0; i < 42; i++)
                            {
                                recievedbyte = reader.ReadByte();
                            }

                            byte[] leapsecB = new byte[8];
                            leapsecB[0] = reader.ReadByte();
                            leapsecB[1] = reader.ReadByte();
                            leapsecB[2] = reader.ReadByte();
                            leapsecB[3] = reader.ReadByte();
                            leapsecB[4] = reader.ReadByte();
                            leapsecB[5] = reader.ReadByte();
                            leapsecB[6] = reader.ReadByte();
                            leapsecB[7] = reader.ReadByte();

                            double buftt = BitConverter.ToDouble(leapsecB, 0);
                            reader.BaseStream.Seek(0, SeekOrigin.Begin);

                            sa = buftt;
                            // Cuts the value to six decimals toward zero while keeping its sign,
                            // e.g. -17.9999996 becomes -17.999999.
                            double fugo = sa < 0 ? -1 : 1;
                            sa = Math.Abs(sa) * 1000000;
                            sa = Math.Floor(sa)/ 1000000;
                            sa = sa * fugo;
                            break;
                        }
                    }
                    catch (System.IO.EndOfStreamException)
                    {
                        // Reaching end of file here leaves sa at -18, and rewinding lets the
                        // second pass read from the start.
                        reader.BaseStream.Seek(0, SeekOrigin.Begin);
                        break;

                    }
                }

                // Rounds to whole seconds, so -17.999999 becomes -18.
                sa = Math.Round(sa);
                reader.BaseStream.Seek(0, SeekOrigin.Begin);
                while (true)
                {
                    try
                    {
                        bool matching;

                        // recievedbyte is not reset between passes, so the value left by the first
                        // pass decides whether this scan reads a fresh byte before matching.
                        while (recievedbyte != Id2[0])
                        {
                            recievedbyte = reader.ReadByte();
                        }
                        matching = true;
                        for (int i = 1; i < Id2.Length; i++)
                        {
                            recievedbyte = reader.ReadByte();
                            if (recievedbyte != Id2[i])
                            {
                                matching = false;
                                break;
                            }
                        }
                        if (matching)
                        {
                            byte[] recievedBody = reader.ReadBytes(64);
                            // A body cut short by end of file ends the loop, and the method
                            // returns the times gathered so far.
                            if (recievedBody.Length < 64) { break; }

                            // The week number is the 2-byte value at body offset 8, and the
                            // milliseconds of the week are the 4-byte value at offset 10.
                            ushort gpsRefweek = BitConverter.ToUInt16(recievedBody, 8);
                            ulong gpsMsec = BitConverter.ToUInt32(recievedBody, 10);

                            long gpscnt = gpsRefweek;
                            // Example: 345678123 ms gives gpssec 345678.123, so localgpssec 345678
                            // whole seconds go to GPStoDate and kosu of about 123 ms is added back
                            // afterwards.
                            double gpssec = gpsMsec / 1000.0;
                            int localgpssec = int.Parse(Math.Floor(gpssec).ToString());
                            DateTime hogetime = gpsCalc.GPStoDate(gpscnt, localgpssec);
                            double kosu = (gpssec - localgpssec) * 1000;
                            hogetime = hogetime.AddMilliseconds(kosu);
                            hogetime = hogetime.AddSeconds(sa);
                            // Times falling in the year 2000 or earlier are dropped.
                            if (hogetime.Year > 2000)
                            {
                                markTimes.Add(hogetime);

                            }

                        }

                    }
                    catch (System.IO.EndOfStreamException)
                    {
                        // End of file is the normal way out of the second pass.
                        reader.BaseStream.Seek(0, SeekOrigin.Begin);
                        return markTimes;
                    }


                }
            }

            return markTimes;

        }

        /// <summary>
        /// Rotates about Y by the negated roll, then about X by the negated pitch, then about Z by
        /// the negated heading. Because rotations do not commute, reordering these calls changes
        /// the result. Angle units are whatever RotationAroundVector expects.
        /// </summary>
        private weltaRix.quaternionCalc.xyz imuCalc(double x, double y, double z, double roll, double pitch, double heading)
        {
            weltaRix.quaternionCalc quaternionCalc = new weltaRix.quaternionCalc();
            weltaRix.quaternionCalc.xyz xyz = new weltaRix.quaternionCalc.xyz();

            xyz.x = x;
            xyz.y = y;
            xyz.z = z;

            //姿勢微調整
            //Roll軸　Y軸
            xyz = quaternionCalc.RotationAroundVector(xyz.x, xyz.y, xyz.z, 0, 1, 0, -roll);
            //Pitch軸　X軸
            xyz = quaternionCalc.RotationAroundVector(xyz.x, xyz.y, xyz.z, 1, 0, 0, -pitch);
            //Yaw軸　Z軸
            xyz = quaternionCalc.RotationAroundVector(xyz.x, xyz.y, xyz.z, 0, 0, 1, -heading);

            return xyz;
        }
        #endregion

        private void 帳票出力DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the R, P and H adjustment values, the height offset and the EPSG code from
            // settings. The workbook path is the post-processed INS file path with its extension
            // replaced by .xlsx.
            documentEdit documentEdit = new documentEdit(
                setting.adjustmentValueR,
                setting.adjustmentValueP,
                setting.adjustmentValueH,
                setting.heightOfset,
                (int)setting.epsg,
                Path.ChangeExtension(setting.insPPFileFullPath, ".xlsx"),
                setting.insPPFileFullPath
                );
            // ShowDialog blocks this handler until the editor window is closed.
            documentEdit.ShowDialog();
        }
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose rather than from a finalizer,
            // and only when the designer created the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
