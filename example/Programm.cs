using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Kästli.Beispiel
{
    /// <summary>
    /// Builds one base and one front panel that mate and writes each outline as a DXF file into
    /// the working folder.
    /// </summary>
    public class Programm
    {
        public static void Main()
        {
            Boden boden = new Boden(100, 80, 4, 10, 2, 1, false);
            Front front = new Front(100, 60, 10, 10, 2, 1, false, false);
            SchreibeDXF("boden.dxf", boden.LinienListe, boden.Size);
            SchreibeDXF("front.dxf", front.LinienListe, front.Size);
        }
        private static void SchreibeDXF(string dateiName, List<Linie> linienListe, Point size)
        {
            List<string> zeilen = new List<string> { "  0", "SECTION", "  2", "ENTITIES" };
            foreach (Linie linie in linienListe)
            {
                zeilen.Add(linie.ToDXF());
            }
            zeilen.AddRange(new[] { "  0", "ENDSEC", "  0", "EOF" });
            File.WriteAllLines(dateiName, zeilen);
            Console.WriteLine(dateiName + ": Size=" + size + ", " + linienListe.Count + " Linien");
        }
    }
}
