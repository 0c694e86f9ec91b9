/*
 * Validates spectrum grids and per-expert entries, turns each 1-based spectrum index into a
 * triangular fuzzy number of three values, and shows the first expert's matrix in gridView2_fuzzy;
 * the remaining handlers chart the results, save the chart, open dialogs and processes, confirm
 * closing and show an expiry read from the registry. btn_send_to_fuzzyMatris_Click reallocates
 * arr_vazn and arr_Alamat_Meysar from the tree-view counts before filling them, so those arrays
 * always match the current criteria count. chart_set must run after dgv_result_s holds at least x
 * rows, since it reads one row per alternative.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using System.Security.Cryptography;
using System.Management;
using Microsoft.Win32;
using EncryptStringSample;
using System.Windows.Forms.DataVisualization.Charting;
using System.Globalization;


namespace ftopsis
{
    public partial class Form1 : Form
    {
        private void toolstrip_about_Click(object sender, EventArgs e)
        {
            AboutBox1 about_form = new AboutBox1();
            about_form.ShowDialog();
        }

        private void btn_send_to_fuzzyMatris_Click(object sender, EventArgs e)
        {
            // z, x and y come from the tree views: experts, alternatives, and the children of the
            // first criteria node. Every later loop bound depends on them, so they are set before
            // any array is created.
            z = treeView3_khebreh.Nodes.Count;

            x = treeView2_gozineh.Nodes.Count;
            y = treeView1_meysar.Nodes[0].Nodes.Count;
            // Fresh arrays start at zero, so a criterion whose weight cell stays blank keeps the
            // weight (0,0,0).
            arr_vazn = new double[y, 3];
            arr_Alamat_Meysar = new string[y];

            arr_miangin = new double[x, y, 3];
            cb_khebre_fazzy.SelectedIndex = 0;


            // کنترل طیف خالی
            foreach (DataGridViewRow row in dgv_teif_matris.Rows)
            {
                // Any null or DBNull cell in the matrix spectrum stops the whole conversion. The
                // user is taken to the first tab of tabControl2 with the empty cell selected.
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    if ((row.Cells[i].Value == null)
                        || (row.Cells[i].Value == DBNull.Value))
                    {
                        MessageBox.Show(" طیف ماتریس را تکمیل نمایید");
                        tabControl2.SelectedIndex = 0;
                        dgv_teif_matris.CurrentCell = row.Cells[i];
                        return;
                    }
                }
            }

            // The weight spectrum is only needed when weights are spectrum indexes; with crisp
            // weights its grid is not checked at all.
            if (!rb_adad_ghati_vazn.Checked)
            {
                // کنترل طیف خالی
                foreach (DataGridViewRow row in dgv_taif_vazn.Rows)
                {
                    for (int i = 0; i < row.Cells.Count; i++)
                    {
                        if ((row.Cells[i].Value == null)
                            || (row.Cells[i].Value == DBNull.Value))
                        {
                            MessageBox.Show("طیف وزن ها را تکمیل نمایید");
                            tabControl2.SelectedIndex = 1;
                            dgv_taif_vazn.CurrentCell = row.Cells[i];
                            return;
                       }
                    }
                }
            }
            //کنترل وزن ماتریس و نوع معیار نهایی
            for (int i = 1; i < gridView1_teif.ColumnCount; i++)
            {
                if (!rb_adad_ghati_vazn.Checked && gridView1_teif[i, 0].Value != null && gridView1_teif[i, 0].Value != DBNull.Value)
                       {
                        // A weight entered here is a 1-based row number in dgv_taif_vazn. With 5
                        // spectrum rows, only 1 to 5 is accepted. A blank weight is left for the
                        // loop below, which skips it.
                        if (
                            (double.Parse(gridView1_teif[i, 0].Value.ToString()) < 1)
                        || (double.Parse(gridView1_teif[i, 0].Value.ToString()) > dgv_taif_vazn.RowCount)
                        )
                        {
                            MessageBox.Show("مطابق طیف تعریفی، اعداد وزن باید اعداد صحیح بین 1 و  "
                                    +dgv_taif_vazn.RowCount.ToString()+"باشد");
                            
                            gridView1_teif.CurrentCell = gridView1_teif[i, 0];
                            return;
                        }
                        // The range check above accepts fractions, so a weight such as 2.5 passes
                        // it and is rejected here because it is not a whole number.
                        int j;
                        if (!int.TryParse(gridView1_teif[i, 0].Value.ToString(), out j))
                        {
                            
                            MessageBox.Show("عدد ورودی نامعتبر است");
                            gridView1_teif.CurrentCell = gridView1_teif[i, 0];
                            return;
                        }
                    }


                
                    // A blank criterion-type cell defaults to "+", so row 1 is never null when
                    // arr_Alamat_Meysar is filled later.
                    if (
                        (gridView1_teif[i, 1].Value == null)
                        || 
                        (gridView1_teif[i, 1].Value == DBNull.Value)
                    )
                {
                    gridView1_teif[i, 1].Value = "+";
                }

                    // Only "+" or "-" is allowed. Any other text is reset to "+" and the method
                    // returns, so the user must press the button again.
                    if ((gridView1_teif[i, 1].Value.ToString()!="+")&&(gridView1_teif[i, 1].Value.ToString() != "-"))
                    {
                    MessageBox.Show("در ستون نوع معیار فقط کاراکتر های + و - قرار می گیرد");
                    gridView1_teif[i, 1].Value = "+";
                    return;
                }
                
                    for (int j = 3; j < gridView1_teif.RowCount; j++)// از ردیف سوم چون اول اسم معیار دوم وزن در نظر گرفته شده است
                    {
                        //کنترل طیف مقادیر ماتریس نهایی
                    if (gridView1_teif[i, j].Value != null && gridView1_teif[i, j].Value != DBNull.Value)
                    {
                        
                        // A non-blank matrix entry must be a spectrum row number. For example,
                        // with 7 rows in dgv_teif_matris, only 1 to 7 is accepted.
                        if ((double.Parse(gridView1_teif[i, j].Value.ToString()) < 1)
                        || (double.Parse(gridView1_teif[i, j].Value.ToString()) > dgv_teif_matris.RowCount)
                        )
                        {
                            MessageBox.Show("مطابق طیف تعریفی اعداد ماتریس باید اعداد صحیح بین 1 و  "
                                + dgv_teif_matris.RowCount.ToString() + " باشد ");

                            gridView1_teif.CurrentCell = gridView1_teif[i, j];
                            return;
                        }

                    }
                    else
                    {
                        // A blank cell is stored as 0 for the currently selected expert. Zero is
                        // the marker that the later loop skips in its range check and maps to the
                        // triangle (0,0,0).
                        arr_matris_teif_asli[cb_khebreh.SelectedIndex, j - 3, i - 1] = 0;
                        // بازگرداندن مقدار صفر به این فضا خیلی مهم است
                    }
                    
                }
                
            }


            // save_matris runs only after every check above has passed, and it gets the index of
            // the expert now shown.
            save_matris(cb_khebreh.SelectedIndex );

            for (int i = 1; i < gridView1_teif.ColumnCount; i++)
            {
                //کنترل مقادیر خالی وزن
                if (gridView1_teif[i, 0].Value != null && gridView1_teif[i, 0].Value != DBNull.Value)
                {

                    // A crisp weight fills all three parts with the same number, so 0.4 becomes
                    // (0.4, 0.4, 0.4).
                    if (rb_adad_ghati_vazn.Checked)
                    {
                        arr_vazn[i - 1, 2] = arr_vazn[i - 1, 1] = arr_vazn[i - 1, 0] = double.Parse(gridView1_teif[i, 0].Value.ToString());
                    }
                    else
                    {
                        // A spectrum weight n selects row n-1 of dgv_taif_vazn, and columns 1 to 3
                        // supply the lower, middle and upper values. For example, weight 3 reads
                        // row index 2.
                        arr_vazn[i - 1, 0] = double.Parse(dgv_taif_vazn[1, int.Parse(gridView1_teif[i, 0].Value.ToString()) - 1].Value.ToString());
                        arr_vazn[i - 1, 1] = double.Parse(dgv_taif_vazn[2, int.Parse(gridView1_teif[i, 0].Value.ToString()) - 1].Value.ToString());
                        arr_vazn[i - 1, 2] = double.Parse(dgv_taif_vazn[3, int.Parse(gridView1_teif[i, 0].Value.ToString()) - 1].Value.ToString());
                    }
                }
                


                arr_Alamat_Meysar[i - 1] = gridView1_teif[i, 1].Value.ToString();




                //assign matrix z_khebreh
                for (int j = 3; j < gridView1_teif.RowCount; j++)// از ردیف سوم چون اول اسم معیار دوم وزن در نظر گرفته شده است
                {
                    // This pass covers every expert k, not just the one selected. Stored values
                    // from other experts are checked again and converted here.
                    for (int k=0;k<z;k++)
                    {
                        array_setvalue_khebrehha_fuzzy[k] = 1;

                    // An out-of-range nonzero value selects that expert in cb_khebreh, which shows
                    // their grid, before the message. The method then returns with
                    // arr_super_matris only partly filled.
                    if ((arr_matris_teif_asli[k,j - 3, i - 1]<1) || (arr_matris_teif_asli[k, j - 3, i - 1] > dgv_teif_matris.RowCount))
                    {
                        if (arr_matris_teif_asli[k, j - 3, i - 1] != 0)
                        {
                            cb_khebreh.SelectedIndex = k;


                            MessageBox.Show(" اعداد ماتریس باید اعداد صحیح بین 1 و  "
                                + dgv_teif_matris.RowCount.ToString() + " باشد ");

                            gridView1_teif.CurrentCell = gridView1_teif[i, j];
                            return;
                        }
                    }

                    if (arr_matris_teif_asli[k, j - 3, i - 1] == 0)
                    {
                        arr_super_matris[k, j - 3, i - 1, 0] = 0;
                        arr_super_matris[k, j - 3, i - 1, 1] = 0;
                        arr_super_matris[k, j - 3, i - 1, 2] = 0;

                        // بازگرداندن مقدار صفر به این فضا خیلی مهم است
                    }
                    else
                    {
                        // The stored index v reads row v-1 of dgv_teif_matris; for example, 4
                        // reads row index 3, columns 1 to 3.
                        arr_super_matris[k, j - 3, i - 1, 0] = double.Parse(dgv_teif_matris[1, arr_matris_teif_asli[k, j - 3, i - 1] - 1].Value.ToString());
                        arr_super_matris[k, j - 3, i - 1, 1] = double.Parse(dgv_teif_matris[2, arr_matris_teif_asli[k, j - 3, i - 1] - 1].Value.ToString());
                        arr_super_matris[k, j - 3, i - 1, 2] = double.Parse(dgv_teif_matris[3, arr_matris_teif_asli[k, j - 3, i - 1] - 1].Value.ToString());
                    }

                    }

                }
                

            }




            //show fuzzy martice data
                for (int j = 3; j <= x + 2; j++)
                {
                    // i rises by 3 per pass (i += 2, then i++), so i is the middle column of
                    // criterion (i-1)/3. With y = 2, i is 1 and 4, and the triangles fill columns
                    // 0 to 2 and 3 to 5.
                    for (int i = 1; i <= y * 3; i += 2, i++)
                    {
                        // Weights in row 0 and criterion types in row 1 are written only on the
                        // first alternative row, so each criterion's header cells are written
                        // once.
                        if (j == 3)
                        {
                            gridView2_fuzzy[i, 1].Value = arr_Alamat_Meysar[(i-1)/3];




                            gridView2_fuzzy[i - 1, 0].Value = arr_vazn[(i - 1) / 3, 0];
                            gridView2_fuzzy[i , 0].Value = arr_vazn[(i - 1) / 3, 1];
                            gridView2_fuzzy[i+1 , 0].Value = arr_vazn[(i - 1) / 3, 2];
                        }

                        // Only expert index 0 of arr_super_matris is displayed. Alternative rows
                        // begin at grid row 3, which is why j runs from 3 to x+2.
                        gridView2_fuzzy[i - 1, j].Value = arr_super_matris[0, j - 3, (i - 1) / 3, 0];
                        gridView2_fuzzy[i , j].Value = arr_super_matris[0, j - 3, (i - 1) / 3, 1];
                        gridView2_fuzzy[i+1 , j].Value = arr_super_matris[0, j - 3, (i - 1) / 3, 2];
                    }


                }

            tabControl1.SelectedTab = tabPage3;
        }

        /// <summary>
        /// Rebuilds chart1 as a single column series with one bar per alternative, taking the name,
        /// value and rank from columns 0, 1 and 2 of dgv_result_s.
        /// </summary>
        private void chart_set()
        {
            chart1.Series.Clear();
            chart1.Palette = ChartColorPalette.None;
            chart1.Titles.Clear();
            chart1.Titles.Add("نمودار شباهت به راه حل ایده آل");
            chart1.Series.Clear();

            Series series1 = new Series();
            series1.ChartType = SeriesChartType.Column;
            series1.IsVisibleInLegend = false;
            // NaN bounds make the Y axis scale automatically from the new data instead of keeping
            // limits from an earlier chart.
            chart1.ChartAreas[0].AxisY.Maximum = Double.NaN;
            chart1.ChartAreas[0].AxisY.Minimum = Double.NaN;
            chart1.ChartAreas[0].RecalculateAxesScale();



            for (int i = 0; i < x; i++)
            {
                string alternative_name = dgv_result_s.Rows[i].Cells[0].Value.ToString();
                series1.Points.AddXY(alternative_name, dgv_result_s.Rows[i].Cells[1].Value);
                 
                 
                    // The point's label shows its value and, on a second line, the rank from
                    // column 2; points are indexed by i because one point is added per pass.
                    series1.Points[i].Label = dgv_result_s.Rows[i].Cells[1].Value.ToString()+"\n(رتبه"+dgv_result_s.Rows[i].Cells[2].Value.ToString()+")";

            }

            // An X interval of 1 keeps every alternative name on the axis, which could otherwise
            // skip labels when there are many bars.
            chart1.ChartAreas["ChartArea1"].AxisX.Interval = 1;
            chart1.ChartAreas["ChartArea1"].AxisY.Interval = 0.1;

            chart1.Series.Add(series1);
            
            
        }

        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves chart1 in the format picked in the dialog. FilterIndex is 1-based: 1 is the PNG
        /// entry and 2 the JPEG entry of the filter string.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SaveFileDialog file_d = new SaveFileDialog();
            file_d.Filter = "PNG Image|*.png|JPeg Image|*.jpg";
            file_d.Title = "Save Chart As Image File";
            file_d.FileName = "chart.png";
            DialogResult dr = file_d.ShowDialog();
            file_d.RestoreDirectory = true;
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                if (file_d.FileName != "")
                {
                    try
                    {
                        if (file_d.CheckPathExists)
                        {
                            if(file_d.FilterIndex==2)
                            {
                                this.chart1.SaveImage(file_d.FileName, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Jpeg);
                            }
                            if (file_d.FilterIndex == 1)
                            {
                                this.chart1.SaveImage(file_d.FileName, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Png);
                            }
                        }
                        else
                        {
                            MessageBox.Show("آدرس مورد نظر وجود ندارد");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while saving the image is shown to the user as its exception
                        // message instead of ending the program.
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        private void ماشینحسابToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts the calculator through the shell by its program name.
            System.Diagnostics.Process.Start("calc");
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No cancels the close and brings the form back to the front; Yes lets it
            // close.
            if (MessageBox.Show("برای خروج مطمئن هستید؟", "هشدار", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
                this.Activate();
            }
        }
        private void wainting_form_showDialog()
        {
             // ShowDialog is modal, so this call returns only when waiting_form is closed.
             waiting_form.ShowDialog();

        }

        private void tabPage1_Enter(object sender, EventArgs e)
        {
            // Each time the first tab is entered, textBox4 is refilled with help text for that
            // page.
            textBox4.Text = "تعداد و نام گزینه ها، معیارها و خبرگان را در این صفحه تعیین نمایید. برای ورود داده ها میتوانید یکی از تب های /بر اساس ماتریس طیف/ یا / بر اساس ماتریس فازی/ را انتخاب نمایید";

            
        }

        private void انتخابهمهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Select-all applies only to the grid of the active tab: gridView1_teif on tabPage2 or
            // gridView2_fuzzy on tabPage3. Other tabs are ignored.
            if(this.tabControl1.SelectedTab==tabPage2)
            {
                gridView1_teif.SelectAll();
                return;
            }
            if (this.tabControl1.SelectedTab == tabPage3)
            {
                gridView2_fuzzy.SelectAll();
                return;
            }
        }

        private void سایتماToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a web address with the system's default handler.
            System.Diagnostics.Process.Start("http://www.decision-tools.example");
        }

        private void ارتباطباماToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.decision-tools.example/%D8%AA%D9%85%D8%A7%D8%B3-%D8%A8%D8%A7-%D9%85%D8%A7/");
        }

        private void دربارهماToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 about_form = new AboutBox1();
            about_form.ShowDialog();
        }

        private void تاریخانتضاینرمافزارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Registry.GetValue returns null when the value is missing, which takes the else
            // branch with a message instead of reading dates.
            object obj = Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\bt\10ft", "DE330", null);

            if (obj != null)
            {
                
                set_last_run_update();
                RegistryKey key;
            key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\bt\10ft");
                // Each stored value is decrypted with StringCipher and parsed with the en-US
                // culture, so parsing does not depend on the machine's regional settings.
                DateTime date_installed = DateTime.Parse(EncryptStringSample.StringCipher.Decrypt(key.GetValue("DE330").ToString(), "<secret-key-1>"), new CultureInfo("en-US"));
            DateTime date_end = DateTime.Parse(EncryptStringSample.StringCipher.Decrypt(key.GetValue("DE440").ToString(), "<secret-key-2>"), new CultureInfo("en-US"));
            
            DateTime date_last_run = DateTime.Parse(EncryptStringSample.StringCipher.Decrypt(key.GetValue("DE550").ToString(), "<secret-key-3>"), new CultureInfo("en-US"));
            key.Close();
                
                



                PersianCalendar pc = new PersianCalendar();
            // The end date is shown in the Persian calendar as year/month/day then
            // hour:minute:second, with no zero padding.
            string end_date =
                pc.GetYear(date_end).ToString() + "/"
                + pc.GetMonth(date_end).ToString() + "/"
                + pc.GetDayOfMonth(date_end).ToString() + "" + "  "
                + pc.GetHour(date_end).ToString() + ":"
                + pc.GetMinute(date_end).ToString() + ":"
                + pc.GetSecond(date_end).ToString()
                ;

            // The remaining time counts from the last-run value, not from the current clock.
            TimeSpan Dvaluediff = date_end - date_last_run;


                string message = "تاریخ انقضای نرم افزار: " + end_date + "\n";
                // Days, hours and minutes are each the whole span, not parts of it: 1.5 days shows
                // as 2 days, 36 hours and 2160 minutes.
                message += "مانده زمان برحسب روز: " + Math.Round(Dvaluediff.TotalDays, 0) + "\n";
            message += "مانده زمان برحسب ساعت: " + Math.Round(Dvaluediff.TotalHours, 0) + "\n";
            message += "مانده زمان برحسب دقیقه: " + Math.Round(Dvaluediff.TotalMinutes, 0) + "\n";

            MessageBox.Show(message);
            }
            else
            {
                MessageBox.Show("نرم افزار تا حالا فعال نگردیده است");
            }


        }

        /// <summary>
        /// Disposes the designer's components container before the base Form releases the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }


    
}
