/*
 * Reads space-separated result lines from helsinki.txt into records. It then prints place counts
 * and point totals, compares medals in two sports, writes a rescored copy to helsinki2.txt, and
 * reports the entry with the most athletes. The Feladatok constructor loads the list once, and
 * every task method reads that shared list in the order Main calls them. Feladat07 writes its file
 * and prints nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace helsinki1952
{
    class Program
    {
        static void Main(string[] args)
        {
            // The relative path is resolved against the process's working directory, so the input
            // file must sit there.
            Feladatok feladatok = new Feladatok("helsinki.txt");
            feladatok.Feladat03();
            feladatok.Feladat04();
            feladatok.Feladat05();
            feladatok.Feladat06();
            feladatok.Feladat07();
            feladatok.Feladat08();

            // Waits for a key so the console window stays open after the output.
            Console.ReadKey();
        }
    }

    class Beolvasas
    {
        public int helyezes;
        public int sportoloksz;
        public string sportag;
        public string versenyszam;

        public Beolvasas(string s)
        {
            // A line needs at least four space-separated fields, the first two integers; a shorter
            // or non-numeric line throws and stops the whole load, and any fields past the fourth
            // are dropped.
            string[] x = s.Split(' ');
            this.helyezes = int.Parse(x[0]);
            this.sportoloksz = int.Parse(x[1]);
            this.sportag = x[2];
            this.versenyszam = x[3];
        }
    }

    class Feladatok
    {
        List<Beolvasas> lista;
        public Feladatok(string file)
        {
            lista = new List<Beolvasas>();
            foreach (var item in File.ReadAllLines(file))
            {
                this.lista.Add(new Beolvasas(item));
            }
        }

        public void Feladat03()
        {
            Console.WriteLine("3. feladat:");
            // Places 1 to 6 score points, hence the test helyezes < 7; a zero or negative place
            // would be counted too.
            Console.WriteLine("Pontszerző helyezések száma: " + lista.Where(x => x.helyezes < 7).Count());
        }

        public void Feladat04()
        {
            Console.WriteLine("4. feladat:");
            var arany = lista.Where(x => x.helyezes == 1).Count();
            var ezust = lista.Where(x => x.helyezes == 2).Count();
            var bronz = lista.Where(x => x.helyezes == 3).Count();
            var osszesen = arany + bronz + ezust;
            Console.WriteLine("Arany: " + arany);
            Console.WriteLine("Ezüst: " + ezust);
            Console.WriteLine("Bronz: " + bronz);
            Console.WriteLine("Összesen: " + osszesen);
        }

        public void Feladat05()
        {
            Console.WriteLine("5. feladat:");
            // Each place count is weighted 7, 5, 4, 3, 2, 1 for places 1 to 6; for example, two
            // firsts and one sixth give 2*7 + 1 = 15.
            var v1 = lista.Where(x => x.helyezes == 1).Count()*7;
            var v2 = lista.Where(x => x.helyezes == 2).Count()*5;
            var v3 = lista.Where(x => x.helyezes == 3).Count()*4;
            var v4 = lista.Where(x => x.helyezes == 4).Count()*3;
            var v5 = lista.Where(x => x.helyezes == 5).Count()*2;
            var v6 = lista.Where(x => x.helyezes == 6).Count();
            var osszesen = v1 + v2 + v3 + v4 + v5 + v6;
            Console.WriteLine("Olimpiai pontok száma: " + osszesen);
        }

        public void Feladat06()
        {
            Console.WriteLine("6. feladat:");
            // Medals are places 1–3, so this checks helyezes < 4; the sport is matched in sportag.
            var uszas = lista.Where(x => x.helyezes < 4 && x.sportag.Contains("úszás")).Count();
            // Contains matches any sportag that includes the text, not only an exact name.
            var torna = lista.Where(x => x.helyezes < 4 && x.sportag.Contains("torna")).Count();
            // Equal counts, including zero for both, fall through to the last branch.
            if(uszas > torna)
            {
                Console.WriteLine("Úszás sportágban szereztek több érmet");
            }
            else if(torna > uszas)
            {
                Console.WriteLine("Torna sportágban szereztek több érmet");
            }
            else
            {
                Console.WriteLine("Egyenlő volt az érmék száma");
            }
            
        }

        public void Feladat07()
        {
            // The writer overwrites any existing helsinki2.txt; the Close call at the end flushes
            // it.
            StreamWriter sw = new StreamWriter("helsinki2.txt");
            foreach (var item in lista)
            {
                // A place outside 1 to 6 keeps zero points and is still written out.
                int pont = 0;
                if (item.helyezes == 1) 
                {
                    pont = 7;
                }
                else if (item.helyezes == 2)
                {
                    pont = 5;
                }
                else if (item.helyezes == 3)
                {
                    pont = 4;
                }
                else if (item.helyezes == 4)
                {
                    pont = 3;
                }
                else if (item.helyezes == 5)
                {
                    pont = 2;
                }

                else if (item.helyezes == 6)
                {
                    pont = 1;
                }
                // The computed points become a new third field, and the sport kajakkenu is written
                // with a hyphen as kajak-kenu.
                sw.WriteLine(item.helyezes + " " + item.sportoloksz + " " + pont + " " + (item.sportag == "kajakkenu" ? "kajak-kenu" : item.sportag) + " " + item.versenyszam);
            }
            sw.Close();
        }
        public void Feladat08()
        {
            Console.WriteLine("8.feladat:");
            // OrderBy sorts ascending and keeps file order among ties, so Last is the entry with
            // the most athletes, the last in the file if several tie; an empty list makes Last
            // throw.
            var rendezett = lista.OrderBy(x => x.sportoloksz).ToList();
            Console.WriteLine("Helyezés: " + rendezett.Last().helyezes);
            Console.WriteLine("Sportág: " + rendezett.Last().sportag);
            Console.WriteLine("Versenyszám: " + rendezett.Last().versenyszam);
            Console.WriteLine("Sportolók száma: " + rendezett.Last().sportoloksz);

        }
    }
}
