/*
 * Drives the coordinate conversion form and the calibration view through their private controls
 * and click handlers by reflection, then checks what they show against known values. The
 * conversion test sends one latitude, longitude and height to TM and back under every combination
 * of the three combo boxes. The calibration test opens the view on the sample job, reads both
 * bound grid tables and the two result labels, then repeats on a temporary copy whose calibration
 * file gains one extra GRID line.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GeoUtil2._0;
using Xunit;

namespace GeoUtil.Tests
{
    /// <summary>
    /// The site calibration fit, the coordinate conversion dialog and the calibration view on a
    /// small GMF job with its calibration file (data/cal_job.gmf, data/cal_job.cal: grid points made
    /// from the GNSS points with scale 1.0001, rotation 0.0002 rad, shift 12.5 / -7.25 and a plane
    /// 0.35 + 2e-5 north - 1e-5 east about their centre).
    /// </summary>
    public class CalibrationTests
    {
        /// <summary>
        /// The job and calibration files are read from this folder beside the built test assembly.
        /// </summary>
        static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        /// <summary>
        /// Reads a private instance field by name to reach a designer control; an unknown name
        /// makes GetField return null, and the GetValue call then throws NullReferenceException.
        /// </summary>
        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Click(object form, string handler)
        {
            // Runs a private event handler synchronously, with a null sender and EventArgs.Empty,
            // the same way a button click would call it.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>The numbers of a result label, in order.</summary>
        static double[] Numbers(string text)
        {
            // Picks out only numbers written with a decimal point and an optional minus sign, so
            // integers and exponent forms are skipped. Invariant parsing keeps '.' as the
            // separator whatever the thread culture is; for example "k 1.000100 r -0.000200" gives
            // {1.0001, -0.0002}.
            return System.Text.RegularExpressions.Regex.Matches(text, @"-?\d+\.\d+").Cast<System.Text.RegularExpressions.Match>()
                .Select(m => double.Parse(m.Value, CultureInfo.InvariantCulture)).ToArray();
        }

        [Fact]
        public void CoordinateDialog_ConvertsToTmAndBackInEverySystemAndZone()
        {
            // The double.Parse calls below use the thread culture, so setting it to invariant
            // makes them read the '.' decimals the text boxes hold.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            using (var form = new coordinate_chen_form())
            {
                // Walks 2 × 4 × 2 = 16 combinations of the combo box indices, setting the same
                // input each time.
                foreach (int coord in new[] { 0, 1 })
                    foreach (int zone in new[] { 0, 1, 2, 3 })
                        foreach (int north in new[] { 0, 1 })
                        {
                            Field<ComboBox>(form, "coord_combo").SelectedIndex = coord;
                            Field<ComboBox>(form, "zone_combo").SelectedIndex = zone;
                            Field<ComboBox>(form, "north_combo").SelectedIndex = north;
                            Field<TextBox>(form, "lat_text").Text = "37.123456789";
                            Field<TextBox>(form, "lon_text").Text = "127.987654321";
                            Field<TextBox>(form, "h_text").Text = "55.5";
                            Click(form, "to_tm_btn_Click");
                            double x = double.Parse(Field<TextBox>(form, "x_text").Text);
                            // Clearing the geographic boxes makes sure the values checked below
                            // come from to_wgs_btn_Click and not from the input left over.
                            Field<TextBox>(form, "lat_text").Text = Field<TextBox>(form, "lon_text").Text = Field<TextBox>(form, "h_text").Text = "";
                            Click(form, "to_wgs_btn_Click");

                            // Each assertion carries the indices, so a failure names the
                            // combination that broke.
                            string where = coord + "/" + zone + "/" + north;
                            // 1e-8 degree is about a millimetre.
                            Assert.True(Math.Abs(double.Parse(Field<TextBox>(form, "lat_text").Text) - 37.123456789) < 1e-8, where);
                            Assert.True(Math.Abs(double.Parse(Field<TextBox>(form, "lon_text").Text) - 127.987654321) < 1e-8, where);
                            // Height is compared in metres, so this is a 1 mm bound.
                            Assert.True(Math.Abs(double.Parse(Field<TextBox>(form, "h_text").Text) - 55.5) < 1e-3, where);
                            // The false northing moves X by 100 km: 500 km against 600 km.
                            Assert.InRange(x, north == 0 ? 400000 : 500000, north == 0 ? 500000 : 600000);
                        }
            }
        }

        [Fact]
        public void CalView_ReadsTheCalibrationFileAndFitsIt()
        {
            // Only the GMF path is given; the second half writes cal_job.cal next to a copied
            // cal_job.gmf, which shows the calibration file is found beside the job.
            using (var view = new Cal_View(Path.Combine(Data, "cal_job.gmf")))
            {
                // The OK answer scope is disposed right after Show, so it covers only what happens
                // while the view loads.
                using (DialogAnswer.Answer(DialogResult.OK))
                {
                    view.Show();
                }

                // Both grids are bound to DataTables: gridControl1 holds the eight-column grid
                // rows and gridControl2 the four-column GNSS rows.
                DataTable grid = (DataTable)Field<DevExpress.XtraGrid.GridControl>(view, "gridControl1").DataSource;
                DataTable gnss = (DataTable)Field<DevExpress.XtraGrid.GridControl>(view, "gridControl2").DataSource;
                Assert.Equal(4, grid.Rows.Count);
                // Every cell is compared as a string, so the table keeps fixed formatting: four
                // decimals for coordinates and three for the two zero columns.
                Assert.Equal(new object[] { "C1", "551287.6029", "198622.1150", "40.3488", "0.000", "0.000", "수직&수평", "C1" }, grid.Rows[0].ItemArray);
                // Index 2 is the third GNSS row, C3.
                Assert.Equal(new object[] { "C3", "551420.0000", "198880.0000", "43.0000" }, gnss.Rows[2].ItemArray);
                // The file's coordinates are rounded to 0.1 mm, so the elements come back to about 1e-6.
                double[] h = Numbers(Field<Control>(view, "H_result").Text), v = Numbers(Field<Control>(view, "V_result").Text);
                // H_result lists scale then rotation, and V_result lists north slope, east slope
                // and constant, as in the plane from the class summary; the constant is compared
                // to four places only.
                Assert.Equal(new[] { 1.0001, 0.0002 }, new[] { Math.Round(h[0], 6), Math.Round(h[1], 6) });
                Assert.Equal(new[] { 2e-5, -1e-5, 0.35 }, new[] { Math.Round(v[0], 6), Math.Round(v[1], 6), Math.Round(v[2], 4) });
                view.Close();
            }

            // A GRID point with no GNSS line after it is left out of the grid and of the fit.
            string dir = Path.Combine(Path.GetTempPath(), "cal-" + Guid.NewGuid().ToString("N"));
            // A GUID-named folder per run keeps the changed calibration file apart from the shared
            // data copy.
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(Data, "cal_job.gmf"), Path.Combine(dir, "cal_job.gmf"));
            // Appends one tab-separated GRID line for C5, ending in a newline, and no line after
            // it names C5.
            File.WriteAllText(Path.Combine(dir, "cal_job.cal"), File.ReadAllText(Path.Combine(Data, "cal_job.cal")) + "GRID\tC5\t198700.0000\t551300.0000\t41.0000\t0\t0\tH,V\n");
            using (var view = new Cal_View(Path.Combine(dir, "cal_job.gmf")))
            {
                using (DialogAnswer.Answer(DialogResult.OK))
                {
                    view.Show();
                }
                // Still four rows, the same count as from the unchanged file.
                Assert.Equal(4, ((DataTable)Field<DevExpress.XtraGrid.GridControl>(view, "gridControl1").DataSource).Rows.Count);
                // The scale is unchanged at 1.0001, so C5 did not enter the fit.
                Assert.Equal(1.0001, Math.Round(Numbers(Field<Control>(view, "H_result").Text)[0], 6));
                view.Close();
            }
            Directory.Delete(dir, true);
        }
    }
}
