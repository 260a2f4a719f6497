using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using BelteVan.Controllers;

[assembly: InternalsVisibleTo("RoadWizard.Tests")]

namespace BelteVan
{
    /// <summary>
    /// GeoRoad.exe: 도로 설계 마법사. 인수로 프로젝트 INI 경로를 주면 그 프로젝트를 엽니다.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                ProjectController.OpenProject(args[0]);
            }

            Application.EnableVisualStyles();
            Application.Run(FormRoadWizard.GetInstance());
        }
    }
}
