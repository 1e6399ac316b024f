/*
 * Saves and loads single-value text files kept in the application's startup folder, either pushing
 * loaded values straight into WinForms controls or returning them as strings. Each reader walks
 * the file line by line and keeps only the last line, so an empty file leaves the control
 * untouched or yields an empty string. The MH and mh variants pass every line through
 * MaHoa.Decrypt with a fixed key before keeping it.
 */
using System.Windows.Forms;

namespace HeadLine3
{
    class GhiDocFile
    {
        public void WriteFile(string str, string filename)
        {
            try
            {
                // CreateText creates the file or truncates an existing one, so each call replaces
                // the whole content. Errors are shown in a dialog instead of being thrown.
                using (System.IO.StreamWriter _file = System.IO.File.CreateText(Application.StartupPath + @"\" + filename))
                {
                    _file.Write(str);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Cảnh báo");
            }
        }

        public void ReadFile(string file, TextBox tb)
        {
            string str;
            // Unlike WriteFile, read errors such as a missing file are not caught here and reach
            // the caller.
            System.IO.StreamReader _file = System.IO.File.OpenText(Application.StartupPath + @"\" + file);
            while ((str = _file.ReadLine()) != null)
            {
                tb.Text = str;

            }
            _file.Close();

        }

        public void ReadFileCB(string file, ComboBox cb)
        {
            string str;
            System.IO.StreamReader _file = System.IO.File.OpenText(Application.StartupPath + @"\" + file);
            while ((str = _file.ReadLine()) != null)
            {
                // Clearing Text first and then assigning SelectedText makes the line replace the
                // combo box text rather than add to it.
                cb.Text = "";
                cb.SelectedText = str;
            }
            _file.Close();

        }

        public void ReadFileMH(string file, TextBox tb)
        {
            MaHoa ma = new MaHoa();
            string str;
            using (System.IO.StreamReader _file = System.IO.File.OpenText(Application.StartupPath + @"\" + file))
            {
                while ((str = _file.ReadLine()) != null)
                {
                    tb.Text = ma.Decrypt(str, "KEY_PLACEHOLDER");

                }
                _file.Close();
            }

        }
        public string ReadFile2(string file)
        {
            string result = "";

            string str;
            System.IO.StreamReader _file = System.IO.File.OpenText(Application.StartupPath + @"\" + file);
            while ((str = _file.ReadLine()) != null)
            {
                // Each pass overwrites result, so a three-line file returns only its third line.
                result = str;
            }
            _file.Close();
          
            return result;
        }
        public string ReadFile2mh(string file)
        {
            string result = "";
            MaHoa ma = new MaHoa();
            string str;
            using (System.IO.StreamReader _file = System.IO.File.OpenText(Application.StartupPath + @"\" + file))
            {
                while ((str = _file.ReadLine()) != null)
                {
                    // Every line is decrypted, but only the result for the last line is returned.
                    result = ma.Decrypt(str, "KEY_PLACEHOLDER");

                }
                _file.Close();
            }

            return result;

        }
    }
}
