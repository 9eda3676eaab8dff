/*
 * Decides whether the program may run by finding a key file on a USB disk and checking it against
 * that disk's hardware serial. isValidHaspExist first accepts a "devdebugkey" argument or
 * executable-path suffix. It then walks WMI from each USB disk drive to its partitions and logical
 * disks, reads velnero\tdotkey from each drive letter, and unwraps it with DecryptString.
 * DecryptString derives its key and IV through GenerateKeyFromPassword. The outcome is also kept
 * in the static isValid so other code can read it without calling again.
 */
using System;
using System.Text;
using System.Management; // これ必要
using System.IO; // StreamReader
using System.Security.Cryptography;

namespace weltaRix
{
    public class HaspAuth
    {
        /// <summary>
        /// KEY1 is used only for its length, as the number of characters cut from each end of the
        /// decrypted text; KEY2 and KEY3 are the passwords of the two decryption layers.
        /// </summary>
        private string KEY1 = "KEY1_PLACEHOLDER";
        private string KEY2 = "KEY2_PLACEHOLDER";
        private string KEY3 = "KEY3_PLACEHOLDER";

        /// <summary>
        /// Static and shared by every instance; reset to false at the start of each
        /// isValidHaspExist call and set to true only just before a true return.
        /// </summary>
        public static bool isValid = false;

        /// <summary>
        /// プロテクトキーが有効か
        /// </summary>
        /// <returns>有効ならTrue、無効ならFalse</returns>
        public bool isValidHaspExist(string exepath, string[] cmds)
        {
            // debug argument means valid key
            isValid = false;
            // Arguments are compared trimmed and lower-cased, so " DevDebugKey " also matches.
            foreach (string one in cmds)
            {
                if (one.Trim().ToLower() == "devdebugkey")
                {
                    isValid = true;
                    return true;
                }
            }

            // This check is case-sensitive and must match the very end of exepath.
            if (exepath.EndsWith("devdebugkey"))
            {
                isValid = true;
                return true;
            }

            try
            {
                // まずはインスタンスを生成
                using (ManagementObjectSearcher mos1 = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_DiskDrive Where InterfaceType='USB'"))
                {
                    foreach (ManagementObject mo1 in mos1.Get())
                    {
                        string DeviceID = mo1.GetPropertyValue("DeviceID").ToString(); // 例 "\\\\.\\PHYSICALDRIVE2"

                        // ここからUSBディスクの子（ドライブレター）を検索するクエリ
                        mos1.Query.QueryString = "ASSOCIATORS OF {Win32_DiskDrive.DeviceID='" + DeviceID + "'} " +
                            "WHERE AssocClass = Win32_DiskDriveToDiskPartition";

                        // 取得結果は下に入ってくる
                        ManagementObjectCollection moc2 = mos1.Get();

                        // ドライブレターがない（フォーマットされてない）場合はスキップ
                        if (moc2.Count == 0) continue;

                        // ここからUSBディスクの子（ドライブレター）を検索するクエリ
                        foreach (ManagementObject mo2 in moc2)
                        {
                            string DiskPartitionID = mo2.GetPropertyValue("DeviceID").ToString();

                            mos1.Query.QueryString = "ASSOCIATORS OF {Win32_DiskPartition.DeviceID='" + DiskPartitionID + "'} " +
                            "WHERE AssocClass = Win32_LogicalDiskToPartition";

                            //  ここから論理ディスクから情報を検索するクエリ
                            ManagementObjectCollection moc3 = mos1.Get();

                            // ドライブレターがない（フォーマットされてない）場合はスキップ
                            if (moc3.Count == 0) continue;

                            foreach (ManagementObject mo3 in moc3)
                            {
                                // ボリューム名ではなくシリアル番号を使う.
                                string driveLetter = mo3.GetPropertyValue("DeviceID").ToString(); // 例: E:

                                // 「000111222AAAABBBBCCCC&0&U&1台目のシリアル番号」 のうち
                                // 「1台目のシリアル番号」 を取得する。
                                string PNPDeviceID = mo1.GetPropertyValue("PNPDeviceID").ToString();
                                // The serial is the text after the last backslash of the disk
                                // drive's PNPDeviceID; with no backslash, LastIndexOf gives -1 and
                                // the whole ID is used. It comes from the drive (mo1), so every
                                // partition and logical disk on one drive is compared with the
                                // same value.
                                int idx = PNPDeviceID.LastIndexOf('\\');
                                string volumeName = PNPDeviceID.Substring(idx + 1);

                                // ドライブ内に velnero がなければスキップ
                                if (!System.IO.Directory.Exists(driveLetter + "\\velnero")) continue;
                                // A drive without the velnero folder or its tdotkey file is
                                // skipped, and the search goes on with the next logical disk.
                                if (!System.IO.File.Exists(driveLetter + "\\velnero\\tdotkey")) continue;

                                string keyContent;
                                // The file is read as Shift_JIS text and must hold Base64, since
                                // it goes straight into DecryptString.
                                using (StreamReader sr = new StreamReader(driveLetter + "\\velnero\\tdotkey", Encoding.GetEncoding("shift_jis")))
                                {
                                    keyContent = sr.ReadToEnd();
                                    sr.Close();
                                }

                                // Layers come off in order, KEY3 first and then KEY2, so the first
                                // result must itself be Base64. Then KEY1.Length characters are
                                // cut from the front and the back without checking what they were.
                                // For example, with a 4-character KEY1 and decrypted text
                                // "abcdSERIALwxyz", inner becomes "SERIAL". Text shorter than
                                // twice KEY1.Length throws, and the catch turns that into false.
                                string inner = DecryptString(DecryptString(keyContent, KEY3), KEY2).Substring(KEY1.Length);
                                inner = inner.Substring(0, inner.Length - KEY1.Length);

                                // The comparison is exact and case-sensitive; the first matching
                                // drive ends the search.
                                if (inner == volumeName)
                                {
                                    isValid = true;
                                    return true;
                                }
                            }
                        }
                    }
                }
                return false;
            }
            catch
            {
                // Any failure here ends in this catch and a false result with isValid still false.
                // That covers a WMI query, file read, Base64 parse, decryption or Substring.
                return false;
            }
        }

        /// <summary>
        /// Inverse of DecryptString: it derives key and IV from the password the same way, encrypts
        /// the UTF-8 bytes and returns Base64, so DecryptString(EncryptString(s, p), p) gives back
        /// s.
        /// </summary>
        private static string EncryptString(string sourceString, string password)
        {
            // RijndaelManagedオブジェクトを作成
            RijndaelManaged rijndael = new RijndaelManaged();
            byte[] key, iv;
            GenerateKeyFromPassword(password, rijndael.KeySize, out key,
                rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            // 文字列をバイト型配列に変換する
            byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(sourceString);

            // 対称暗号化オブジェクトの作成
            ICryptoTransform encryptor = rijndael.CreateEncryptor();
            // バイト型配列を暗号化する
            byte[] encBytes = encryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
            // 閉じる
            encryptor.Dispose();

            //バイト型配列を文字列に変換して返す
            return System.Convert.ToBase64String(encBytes);
        }

        /// <summary>
        /// Input must be Base64, and the RijndaelManaged defaults (256-bit key, 128-bit block, CBC,
        /// PKCS7 padding) must match those used to encrypt. A wrong password usually shows up as a
        /// CryptographicException from TransformFinalBlock.
        /// </summary>
        private static string DecryptString(string sourceString, string password)
        {
            // RijndaelManagedオブジェクトを作成
            RijndaelManaged rijndael = new RijndaelManaged();
            byte[] key, iv;
            GenerateKeyFromPassword(password, rijndael.KeySize,
                out key, rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            // 文字列をバイト型配列に戻す
            byte[] strBytes = System.Convert.FromBase64String(sourceString);

            // 対称暗号化オブジェクトの作成
            ICryptoTransform decryptor = rijndael.CreateDecryptor();
            // バイト型配列を復号化する
            // 復号化に失敗すると例外（CryptographicException）が発生
            byte[] decBytes = decryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
            // 閉じる
            decryptor.Dispose();

            // バイト型配列を文字列に戻して返す
            return System.Text.Encoding.UTF8.GetString(decBytes);
        }

        // パスワードから共有キーと初期化ベクタを作成
        private static void GenerateKeyFromPassword(string password, int keySize, out byte[] key, int blockSize, out byte[] iv)
        {
            // パスワードから共有キーと初期化ベクタを作成する
            // saltを決める
            byte[] salt = System.Text.Encoding.UTF8.GetBytes("SALT_PLACEHOLDER");
            // Rfc2898DeriveBytesオブジェクトを作成する
            Rfc2898DeriveBytes deriveBytes = new Rfc2898DeriveBytes(password, salt);
            // キーを生成する回数を指定する
            deriveBytes.IterationCount = 1000;
            // 共有キーと初期化ベクタを生成する
            key = deriveBytes.GetBytes(keySize / 8);
            // Key and IV come from one PBKDF2 byte stream, key first: with the default sizes the
            // key takes bytes 0–31 and the IV bytes 32–47. Swapping these two calls would change
            // both and break decryption of existing files. The fixed salt and iteration count make
            // one password always give the same key and IV.
            iv = deriveBytes.GetBytes(blockSize / 8);
        }
    }
}
