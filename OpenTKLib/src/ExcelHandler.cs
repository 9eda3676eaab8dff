/*
 * Wraps one Excel workbook loaded through ClosedXML for reading and writing cells, with helpers
 * that find the data rows and the next free date column of a measurement sheet. The row and column
 * scans all read the worksheet field, and the result of getLastValidRowF is the bound passed to
 * getFirstValidRowF. setPicture works differently: it drives the installed Excel application
 * through COM on a file path, so its changes go to the file on disk and not to the workbook held
 * in memory here. save disposes the workbook, so it should be the last call on an instance.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ClosedXML.Excel;

//ExcelファイルをOpen，Save，Close，Quitする
namespace OpenTKLib
{
    public class ExcelHandler
    {
        /// <summary>
        /// Loaded in full by the constructor, then disposed by save and again by the finalizer.
        /// </summary>
        private ClosedXML.Excel.XLWorkbook workbook = null;
        private ClosedXML.Excel.IXLWorksheet worksheet;
        private string filePath;

        //生道管理工務所関連
        const int SEIDOKANRIKOUMOKU_COLUMN = 6;
        const int SEIDOKANRIKEISU_COLUMN = 7;
        /// <summary>
        /// Data columns start here and are spaced three apart, as getTargetColumn steps through
        /// them.
        /// </summary>
        const int FIRSTDARA_COLUMN = 9; //最初の計測データの位置




        /// <summary>
        /// Row holding the date headers; setDateInHeaderColumn writes to the same row 4 as a
        /// literal.
        /// </summary>
        const int DATE_HEADER_ROW = 4;

        public ExcelHandler(string filename)
        {
            //オープンするワークシート
            filePath = filename;
            // Throws if the file can't be opened, so no handler exists without a loaded workbook.
            workbook = new XLWorkbook(filename);
            return;

        }



        //生道管理工務所関連
        //最下部データ入力行を得る
        public int getLastValidRowF()
        {
            // Starts at the last used row of the sheet and walks upward while column 6 is blank,
            // so trailing rows used only in other columns are skipped; returns 0 if column 6 is
            // blank all the way up.
            int lastRow = worksheet.LastRowUsed().RowNumber();
            for (;lastRow > 0 && worksheet.Cell(lastRow, SEIDOKANRIKOUMOKU_COLUMN).Value.ToString().Trim() == ""; lastRow--)
            { };
            return lastRow;

        }


        //先頭データ入力行を得る
        public int getFirstValidRowF(int lastRow)
        {
            int firstRow = 1;
            // The cell is read before the bound is tested, so the row just past lastRow is also
            // read; the result is the first row with a value in column 6, or lastRow + 1 if there
            // is none.
            for (;worksheet.Cell(firstRow, SEIDOKANRIKOUMOKU_COLUMN).Value.ToString().Trim() == "" && firstRow <= lastRow; firstRow++)
            { };
            return firstRow;
        }

        //次ページ以降に記入するならその列を得る
        public int getTargetColumn(int firstRow,int lastRow)
        {
            // Each pass tests the date header one column to the left of the candidate. Example: if
            // the headers at columns 8 and 11 are filled and 14 is blank, the candidates are 9, 12
            // and then 15, which is returned. If all ten headers are filled, the result is 39.
            int column = FIRSTDARA_COLUMN;
            for (int i = 0; i < 10; i++)
            {//日付のところが空欄なら退出
                if(worksheet.Cell(DATE_HEADER_ROW, column - 1).Value.ToString().Replace("　", "").Replace("","").Replace("/","").Replace("／","").Trim() == "")
                {
                    break;
                }
                column += 3;
            }

            return column;

        }


        //ヘッダーに日付記入 成功したらtrue失敗したらfalse
        public bool setDateInHeaderColumn(System.DateTime dt,int dateColumn)
        {
            // Example: 5 March is written as "03 ／ 05", using the full-width slash that
            // getTargetColumn strips when it tests a header for blankness.
            worksheet.Cell(4, dateColumn).Value = dt.ToString("MM ／ dd"); ;
            return true;
        }

        //生道管理工務所Excelファイルにフィールド番号を得る 失敗したらなら-1を返す
        public int getFieldnumAtRow(int row)
        {
            int val;
            // フィールド番号は頭にスペースが入ってるので、スペースを除いて値を取得して配列に格納
            if (Int32.TryParse(worksheet.Cell(row, SEIDOKANRIKOUMOKU_COLUMN).Value.ToString().Trim(), out val) == true)
            {
                return val;
            }
            else
            {
                return -1;
            }

        }

        //倍率値を服すると倍率を返す　エラーは１
        public double getMultipleValueAtRow(int row)
        {
            double val;
            // 倍率
            if (Double.TryParse(worksheet.Cell(row, SEIDOKANRIKEISU_COLUMN).Value.ToString().Trim(), out val) == true)
            {
                return val;
            }
            else
            {
                return 1;
            }
        }



        //指定位置に文字列をセットする 成功したらtrue, 失敗したらfalse
        public bool setValue(int row, int col, string val)
        {
            bool result = true;
            worksheet.Cell(row, col).Value = val;
            return result;
        }

        //指定シートの指定位置に値をセットする 成功したらtrue, 失敗したらfalse
        public bool setValue(string sheetname, int row, int col, object val)
        {
            bool result = true;
            try
            {
                // Any exception, such as one from looking up the sheet by name, is turned into a
                // false result.
                workbook.Worksheet(sheetname).Cell(row, col).Value = val;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        //指定シートの指定位置の値を文字列で得る 失敗したら空文字
        public string getValue(string sheetname, int row, int col)
        {
            string result = "";
            try
            {
                result = workbook.Worksheet(sheetname).Cell(row, col).Value.ToString();
            }
            catch (Exception)
            {
                result = "";
            }
            return result;
        }

        //COMオブジェクトの解放
        private void releaseObject(object obj)
        {
            try
            {
                // FinalReleaseComObject drops all runtime references to the COM object at once so
                // the Excel process can exit, and GC.Collect then reclaims the wrappers that
                // remain.
                Marshal.FinalReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("Can't Release Object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }

     
        //写真を追加
        //追記 2022/11/25
        public void setPicture(string excelFilename, string sheetname, int row, int col, string imagefile, double scale, int top, int left)
        {

            // Excelアプリケーションを起動
            dynamic excelApp = null;
            dynamic book = null; dynamic sheet = null; dynamic range = null;
            dynamic image = null;




            try
            {
                // Starts a new Excel instance from its ProgID; alerts are turned off so Save and
                // Quit don't stop for dialogs.
                excelApp = Activator.CreateInstance(Type.GetTypeFromProgID("Excel.Application"));
                excelApp.DisplayAlerts = false;
                book = excelApp.Workbooks._Open(excelFilename, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                sheet = book.Worksheets[sheetname];


                range = sheet.Cells(row, col);

                // The cell's position in points is the picture's starting top-left corner.
                double targetLeft = range.Left;
                double targetTop = range.Top;
                double targetWidth = 0;
                double targetHeight = 0;
                 
                image = sheet.Shapes.AddPicture(imagefile, true, true, targetLeft, targetTop, targetWidth, targetHeight);

                // Passing true scales relative to the image's original size, so a scale of 0.5
                // halves it whatever size AddPicture used; the picture is then moved by left and
                // top points.
                image.ScaleHeight(scale, true);
                image.ScaleWidth(scale, true);
                image.IncrementLeft(left);
                image.IncrementTop(top);
                book.Save();
                book.Close();
                excelApp.Quit();
            }
            catch (Exception ex)
            {
                var t = ex.Message;
            }
            finally
            {
                // オブジェクトの参照先を開放
                releaseObject(image);
                releaseObject(range);
                releaseObject(sheet);
                releaseObject(book);
                releaseObject(excelApp);
            }
     
        }









        //ファイルの保存
        public bool save()
        {
            workbook.Save();
            // Once disposed, the workbook can't be used, so no handler calls should follow save.
            workbook.Dispose();
            return true;
        }


        //名前をつけて保存
        public bool saveAs()
        {
            int i = 1;
            string newFilename = "";

            // Picks the first free numbered name beside the source file: for C:\d\a.xlsx, if
            // a(1).xlsx exists, the dialog suggests a(2).xlsx. If a(1) through a(99) all exist,
            // a(99).xlsx is suggested.
            for (i = 1; i < 100; i++)
            {
                newFilename = System.IO.Path.GetDirectoryName(filePath) + "\\" + System.IO.Path.GetFileNameWithoutExtension(filePath) + "(" + i.ToString() + ").xlsx";
                if (System.IO.File.Exists(newFilename) == false)
                {
                    break;
                }
            }

            System.Windows.Forms.SaveFileDialog SaveDialog = new System.Windows.Forms.SaveFileDialog();

            //はじめのファイル名を指定する
            SaveDialog.FileName = newFilename;
            //はじめに表示するフォルダを指定する
            SaveDialog.InitialDirectory = System.IO.Path.GetDirectoryName(filePath);
            //[ファイルの種類]に表示される選択肢を指定する
            SaveDialog.Filter = "Excelファイル(*.xlsx)|*.xlsx";
            //タイトルを設定する
            SaveDialog.Title = "保存先のファイルを選択してください";
            //ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
            SaveDialog.RestoreDirectory = true;
            //既に存在するファイル名を指定したとき警告する
            SaveDialog.OverwritePrompt = true;
            //存在しないパスが指定されたとき警告を表示する
            SaveDialog.CheckPathExists = true;

            //ダイアログを表示する
            if (SaveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                workbook.SaveAs(SaveDialog.FileName);
            }
            // True is returned whether or not the dialog was confirmed.
            return true;

        }



        //ディストラクタ
        ~ExcelHandler()
        {
            // After save the workbook is already disposed; any exception here is swallowed so the
            // finalizer does not throw.
            try
            {
                workbook.Dispose();
            }
            catch (Exception)
            {

            }

        }
    }
}
