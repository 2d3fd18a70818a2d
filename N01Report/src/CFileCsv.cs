/*
 * Reads and writes comma-separated text files in Shift_JIS as lists of string arrays, one array
 * per line. Both methods report any exception by returning false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace N01Report
{
    public class CFileCsv
    {
        // CSVファイル記載コード
        const string s_CsvCode = "Shift_JIS";

        // CSVファイル入力： ---------------------------------------
        // 戻り値   ：true=正常名終了、false=異常終了
        // 引数1　　：ファイルのパスと名前
        // 引数2　　：ファイルのデータ配列
        public static bool Load(string filePathAndName, List<string[]> fileImage)
        {
            // ファイルイメージ：作業域クリア
            fileImage.Clear();

            // 入力ファイルストリーム
            try
            {
                // A missing file, an unreadable path or an unavailable encoding lands in the
                // catch. Lines read before such a failure remain in fileImage.
                StreamReader fileRead = new StreamReader(filePathAndName, Encoding.GetEncoding(s_CsvCode));

                // データ域
                while (true)
                {
                    string fileSting = fileRead.ReadLine();
                    if (fileSting == null)
                    {
                        break;
                    }

                    // A plain split with no quote handling: "a,,b" gives three fields with an
                    // empty middle one, and an empty line gives one empty field.
                    string[] fileValue = fileSting.Split(',');
                    fileImage.Add((fileValue));
                }

                fileRead.Close();
                return (true);
            }
            catch
            {
                return (false);
            }

        }

        // CSVファイル出力： ---------------------------------------
        // 戻り値   ：true=正常名終了、false=異常終了
        // 引数1　　：ファイルのパスと名前
        // 引数2　　：ファイルのデータ配列
        public static bool Save(string filePathAndName, List<string[]> fileImage)
        {
            StreamWriter fileWrite = null;
            try
            {
                // The second argument is false, so an existing file is overwritten rather than
                // appended to.
                fileWrite = new StreamWriter(filePathAndName, false, Encoding.GetEncoding(s_CsvCode));

                // 出力
                foreach (string[] fileRecord in fileImage)
                {
                    string file = "";
                    foreach (string filedata in fileRecord)
                    {
                        // Each field is followed by a comma, and the last comma is trimmed below.
                        // For example, {"a","b"} becomes "a,b,", then "a,b".
                        file = file + filedata + ",";
                    }
                    if (0 < file.Length)
                    {
                        file = file.Substring(0, file.Length - 1);
                    }
                    // A record with no fields writes an empty line. Load splits it back as one
                    // empty field, not zero.
                    fileWrite.WriteLine(file);
                }
                return (true);
            }
            catch
            {
                return (false);
            }
            finally
            {
                // Runs on both the success and failure paths, so the writer is closed either way.
                if (fileWrite != null)
                {
                    fileWrite.Close();
                }
            }
        }
    }
}
