using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using BelteVan;
using BelteVan.Constants;
using BelteVan.Controllers;
using GeoRoad;
using Xunit;

namespace RoadWizard.Tests
{
    /// <summary>
    /// The small project in data/: IP0 (1000,1000) north to IP1 (1100,1000), R = 50 without spirals,
    /// east to IP2 (1100,1100). Hand-worked: deflection 90°, tangent T = R·tan45° = 50, arc R·π/2 =
    /// 78.540, so BC at 50 (1050,1000), EC at 128.540 (1100,1050), end at 178.540 (1100,1100); the arc
    /// centre is (1050,1050), so station 100 lies 1 rad round: (1050 + 50 sin 1, 1050 − 50 cos 1).
    /// </summary>
    public class WizardTests
    {
        static readonly string Data = Path.Combine(Path.GetDirectoryName(typeof(WizardTests).Assembly.Location), "data");

        static string D(string name) { return Path.Combine(Data, name); }

        static string Temp(string ext)
        {
            return Path.Combine(Path.GetTempPath(), "roadwiz-" + Guid.NewGuid().ToString("N") + ext);
        }

        // ---- DataController: parse, export, parse again ----

        [Fact]
        public void IpdRoundTrip()
        {
            List<string[]> rows = DataController.ParseIPD(D("road.ipd"));
            Assert.Equal(new[] { "1", "1100", "1000", "50", "0", "0" }, rows[1]);
            string f = Temp(".ipd");
            Assert.True(DataController.ExportIPD(f, rows));
            Assert.Equal(rows, DataController.ParseIPD(f));
        }

        [Fact]
        public void CubRoundTrip()
        {
            List<string[]> rows = DataController.ParseCUB(D("road.cub"));
            Assert.Equal(new[] { "1", "1400", "1000", "300", "60", "300" }, rows[1]);
            string f = Temp(".cub");
            Assert.True(DataController.ExportCUB(f, rows.Select(r => (object[])r).ToList()));
            Assert.Equal(rows, DataController.ParseCUB(f));
        }

        [Fact]
        public void VipRoundTrip()
        {
            List<VerticalIP> vips = DataController.ParseVIP(D("road.vip"));
            Assert.Equal(2, vips.Count);
            Assert.Equal(178.54, vips[1].Station);
            Assert.Equal(103.5708, vips[1].Elevation);
            string f = Temp(".vip");
            DataController.ExportVIP(f, vips.Select(v => new[] { v.No.ToString(), v.Station.ToString(), v.Elevation.ToString(), v.L.ToString(), "0", "0" }).ToList());
            Assert.Equal(178.54, DataController.ParseVIP(f)[1].Station);
        }

        [Fact]
        public void VarRoundTripKeepsLineTypes()
        {
            List<VerticalVarPos> var = DataController.ParseVAR(D("road.var"));
            Assert.Equal(new[] { VerticalVarPos.CurveLineType.Line, VerticalVarPos.CurveLineType.Curve, VerticalVarPos.CurveLineType.Line }, var.Select(v => v.Type).ToArray());
            Assert.Equal(-2, var[1].GradeOut);
            string f = Temp(".var");
            DataController.ExportVAR(f, new List<string[]> { new[] { "1", "곡선", "60", "101.2", "100", "101.2", "2", "-2" } });
            Assert.Equal(VerticalVarPos.CurveLineType.Curve, DataController.ParseVAR(f)[0].Type);
        }

        [Fact]
        public void ElvRoundTrip()
        {
            List<string[]> rows = DataController.ParseELV(D("road.elv")).ELVList;
            Assert.Equal(new[] { "2", "50", "6", "-6", "3.5", "3.5" }, rows[1]);
            string f = Temp(".elv");
            Assert.True(DataController.ExportELV(f, rows));
            Assert.Equal(rows, DataController.ParseELV(f).ELVList);
        }

        [Fact]
        public void CsvRowsAreNumbered()
        {
            List<string[]> rows = DataController.ParseCSV(D("road.csv"));
            Assert.Equal(new[] { "2", "1100", "1000", "50", "0", "0" }, rows[1]);
            Assert.Equal(new[] { "1", "0", "-2", "-2", "3.5", "3.5" }, DataController.ParseCSVData(D("superelev.csv"), 6)[0]);
        }

        // ---- the wizard: open a project, apply, compute, export RXL, close ----

        [Fact]
        public void WizardComputesProjectAndExportsRxl()
        {
            string dir;
            FormRoadWizard form = OpenWizard("", out dir);
            Call(form, "btn_SaveData_Click");   // Apply
            Call(form, "btn_Apply_Click");      // Compute
            List<GeoRoad.StationInfo> stations = (List<GeoRoad.StationInfo>)typeof(FormRoadWizard)
                .GetField("m_StnInfo_List", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Action<double, double, double> at = (stn, n, e) =>
            {
                GeoRoad.StationInfo s = stations.First(x => Math.Abs(x.Station - stn) < 0.001);
                Assert.Equal(n, s.Position.N, 3);
                Assert.Equal(e, s.Position.E, 3);
            };
            at(50, 1050, 1000);
            at(100, 1050 + 50 * Math.Sin(1), 1050 - 50 * Math.Cos(1));
            at(128.540, 1100, 1050);
            at(178.540, 1100, 1100);
            Assert.Equal(178.540, stations.Last().Station, 3);
            // The profile comes from the project's VIP file (2 % from 100 m), not from the IP rows.
            Assert.Equal(102.0, stations.First(x => x.Station == 100).Position.Z, 3);

            // Data > Export > RXL writes the computed alignment: straight, arc of R 50, straight.
            string rxl = Path.Combine(dir, "road.rxl");
            WithFile(form, "menuItem_ExportLandXML_Click", rxl);
            XmlDocument doc = new XmlDocument();
            doc.Load(rxl);
            Assert.Equal(2, doc.GetElementsByTagName("Straight").Count);
            Assert.Equal("50", doc.GetElementsByTagName("Arc")[0]["Radius"].InnerText);
            AssertJoined(Elements(rxl), true);

            form.Close();
            Assert.Equal(3, GlobalObject.IPList.Count);
            Assert.Same(stations, GlobalObject.HrzAlignmentStations);
        }

        [Fact]
        public void ExportDataWritesRowsTypedBeforeApply()
        {
            // A VIP row typed but not yet applied has no grades, and a cross-slope row may leave its
            // widths empty; File > Export writes such cells as 0, so the row comes back when read.
            string dir;
            FormRoadWizard form = OpenWizard("", out dir);
            Func<string, object> field = name => typeof(FormRoadWizard).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Action<string, int, string[]> type = (name, column, values) =>
            {
                var grid = (DataGridView)field(name);
                int row = grid.Rows.Add();
                for (int i = 0; i < values.Length; i++)
                    grid.Rows[row].Cells[column + i].Value = values[i];
            };
            string project = Path.Combine(dir, "project");

            ((TabControl)field("tab_RoadWiz")).SelectedIndex = 1;
            type("grid_Longitudinal", 1, new[] { "250", "104" });
            Call(form, "menuItem_ExportData_Click");
            Assert.Equal(250, DataController.ParseVIP(project + ".vip").Last().Station);

            ((TabControl)field("tab_RoadWiz")).SelectedIndex = 2;
            type("grid_SuperElev", 1, new[] { "60" });
            Call(form, "menuItem_ExportData_Click");
            Assert.Equal("60", DataController.ParseELV(project + ".elv").ELVList.Last()[1]);
            form.Close();
        }

        static void Call(FormRoadWizard form, string handler)
        {
            typeof(FormRoadWizard).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Opens the wizard on the test project, its files named by full path, with the given CUB file.</summary>
        static FormRoadWizard OpenWizard(string cub, out string dir)
        {
            dir = Path.Combine(Path.GetTempPath(), "roadwiz-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string ini = Path.Combine(dir, "project.ini");
            File.WriteAllText(ini, File.ReadAllText(D("project.ini")).Replace("=road", "=" + Data + "/road").Replace("CUB=", "CUB=" + cub));
            Assert.True(ProjectController.OpenProject(ini));
            FormRoadWizard form = FormRoadWizard.GetInstance();
            form.Show();
            return form;
        }

        /// <summary>Runs a menu command as the user does: its file dialog is given the path and its Save or
        /// Open button pressed; the message that follows is closed.</summary>
        static void WithFile(FormRoadWizard form, string handler, string path)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    ComboBox name = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (name == null)
                    {
                        f.Close();
                        continue;
                    }
                    name.Text = path;
                    f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                }
            };
            timer.Start();
            Call(form, handler);
            timer.Stop();
        }

        /// <summary>The alignment elements of an RXL file in order, each as start then end: station, N, E and
        /// azimuth in degrees.</summary>
        static List<double[]> Elements(string rxl)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(rxl);
            Func<XmlNode, double> num = n => double.Parse(n.InnerText);
            return doc.GetElementsByTagName("HorizontalAlignment")[0].ChildNodes.Cast<XmlNode>().Where(e => e["EndCoordinate"] != null)
                .Select(e => new[] { num(e["StartStation"]), num(e["StartCoordinate"]["North"]), num(e["StartCoordinate"]["East"]), num(e["StartAzimuth"]),
                    num(e["EndStation"]), num(e["EndCoordinate"]["North"]), num(e["EndCoordinate"]["East"]), num(e["EndAzimuth"]) }).ToList();
        }

        /// <summary>Each element starts at the point and on the azimuth where the one before it ends, and at its
        /// station when stations are asked for.</summary>
        static void AssertJoined(List<double[]> elements, bool stations)
        {
            for (int i = 1; i < elements.Count; i++)
            {
                double[] a = elements[i - 1], b = elements[i];
                string at = "element " + i;
                Assert.True(!stations || Math.Abs(a[4] - b[0]) < 0.001, at + " station " + a[4] + " / " + b[0]);
                Assert.True(Math.Abs(a[5] - b[1]) < 0.001 && Math.Abs(a[6] - b[2]) < 0.001, at + " point " + a[5] + "," + a[6] + " / " + b[1] + "," + b[2]);
                Assert.True(Math.Abs(Math.IEEERemainder(a[7] - b[3], 360)) < 1e-6, at + " azimuth " + a[7] + " / " + b[3]);
            }
        }

        /// <summary>Picks the spiral type, then Apply, Compute and Data > Export > RXL; gives back the RXL's elements.</summary>
        static List<double[]> ComputeAndExport(FormRoadWizard form, int spiralType, string rxl)
        {
            ((ComboBox)typeof(FormRoadWizard).GetField("cb_SpiralType", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).SelectedIndex = spiralType;
            Call(form, "btn_SaveData_Click");
            Call(form, "btn_Apply_Click");
            WithFile(form, "menuItem_ExportLandXML_Click", rxl);
            form.Close();
            return Elements(rxl);
        }

        [Fact]
        public void RailAlignmentExportsElementsThatJoinUpToTheLastIp()
        {
            string dir;
            FormRoadWizard form = OpenWizard(D("rail.cub"), out dir);
            List<double[]> elements = ComputeAndExport(form, 1, Path.Combine(dir, "rail.rxl"));
            // A curve with no spiral (only its arc), a curve of entry spiral, arc and exit spiral, then again a curve
            // with no spiral; a straight before, between and after them.
            Assert.Equal(9, elements.Count);
            AssertJoined(elements, true);
            Assert.Equal(new[] { 3000.0, 3000.0 }, new[] { Math.Round(elements.Last()[5], 3), Math.Round(elements.Last()[6], 3) });
        }

        [Fact]
        public void ConcentricAlignmentElementsJoin()
        {
            string dir;
            FormRoadWizard form = OpenWizard("", out dir);
            // File > Import of a CSV with the road filter, then the concentric type.
            WithFile(form, "menuItem_ImportData_Click", D("concentric2.csv"));
            List<double[]> elements = ComputeAndExport(form, 2, Path.Combine(dir, "concentric.rxl"));
            // Straight, arc, straight, arc, straight: the concentric type has no spirals.
            Assert.Equal(5, elements.Count);
            AssertJoined(elements, false);
        }

        // ---- INIController and ProjectController ----

        [Fact]
        public void OpenProjectReadsIniKeys()
        {
            Assert.True(ProjectController.OpenProject(D("project.ini")));
            Assert.Equal("road.ipd", ProjectController.PathIPD);
            Assert.Equal("", ProjectController.PathVAR);
            Assert.Equal(20, GlobalObject.StationInterval);
            Assert.Equal(7, GlobalObject.RoadWidth);
            Assert.Equal("project", ProjectController.ProjectName);
        }

        [Fact]
        public void NewProjectStampsIniAndLoadsCodes()
        {
            string dir = Path.Combine(Path.GetTempPath(), "roadwiz-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string ini = Path.Combine(dir, "p.ini");
            File.Copy(D("project.ini"), ini);
            File.Copy(D("default.code"), Path.Combine(dir, "default.code"));
            Assert.True(ProjectController.NewProject(ini));
            Assert.NotEqual("", new INIController(ini).ReadValue("TimeStamp", "Created"));
            Assert.Equal("중심선", GlobalObject.CodeInfoDict["CL"].Description);
            Assert.True(GlobalObject.CodeInfoDict["CL"].DisplaySurveyLine);
        }

        // ---- error paths ----

        [Fact]
        public void MissingFilesGiveEmptyListsAndRefusal()
        {
            string none = Temp(".ipd");
            Assert.Empty(DataController.ParseIPD(none));
            Assert.Empty(DataController.ParseVIP(none));
            Assert.Empty(DataController.ParseCSV(none));
            Assert.False(ProjectController.OpenProject(none));
            Assert.False(ProjectController.NewProject(none));
        }

        [Fact]
        public void BadNumbers()
        {
            // A VIP with a bad station ends the import there, keeping the rows before it.
            string f = Temp(".vip");
            File.WriteAllText(f, File.ReadAllText(D("road.vip")).Replace("<STN>178.54</STN>", "<STN>x</STN>"));
            Assert.Single(DataController.ParseVIP(f));
            // A non-integer chain setting stops the read; the keys read before it stay.
            string ini = Temp(".ini");
            File.WriteAllText(ini, File.ReadAllText(D("project.ini")).Replace("ChainStartDist=0", "ChainStartDist=abc").Replace("ChainInterval=20", "ChainInterval=25"));
            GlobalObject.StationInterval = 20;
            Assert.True(ProjectController.OpenProject(ini));
            Assert.Equal("road.ipd", ProjectController.PathIPD);
            Assert.Equal(20, GlobalObject.StationInterval);
            // Fewer than two IPs is refused by the IPD export.
            Assert.False(DataController.ExportIPD(f, new List<string[]> { new[] { "0", "1", "1", "0", "0", "0" } }));
        }
    }
}
