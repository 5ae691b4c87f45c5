/*
 * Benchmarks several plan-search strategies over one XML knowledge base and exports the timings to
 * Excel. The constructor finds and loads the base, then takes the start conditions (ID 1), goal
 * conditions (ID 3) and competences from it. Main sets the static BasicK.flagALG before each
 * TimeCalculation run, so one BasicK keeper searches depth-first, breadth-first and then backward,
 * and after each run it copies BasicK.firstResult into a field. TimeCalculationHeur then times the
 * heuristic and Dijkstra keepers. Each run returns the average milliseconds per search, and
 * ExpToXL writes the five results and the first-result fields to a new visible workbook.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Valvito.CommonLogic;
using Valvito.CommonLogic.BusinessObjects;
using Valvito.User.Keepers;
using EXL = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;

namespace Valvito.Analyzer
{
    public class Program
    {
      
        /// <summary>
        /// Win32 high-resolution counter; TimeCalculation writes its reading straight into the
        /// static BasicK.beginTickFirst, while the averaged timings themselves come from DateTime.
        /// </summary>
        [DllImport("KERNEL32")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        /// <summary>
        /// Copied from the static BasicK.firstResult right after each of the three BasicK runs in
        /// Main, and written to the First value column of the summary sheet; the heuristic and
        /// Dijkstra rows have no such value.
        /// </summary>
        private double DFSFirst;
        private double BFSFirst;
        private double BSFirst;

        /// <summary>
        /// Loaded once in the constructor and shared by every keeper the timing methods create.
        /// </summary>
        private Base currentBase = null;

        /// <summary>
        /// Passed unchanged to every keeper.Search call: the pre list holds the conditions with ID
        /// 1, the post list those with ID 3.
        /// </summary>
        private List<Condition> activePreConditions = new List<Condition>();
        private List<Condition> activePostConditions = new List<Condition>();
        private List<Competence> activeCompetences = new List<Competence>();

        public Program()
        {
            // Takes the working directory and drops its last three folders to reach the folder
            // holding Knowledge. For example, a path of five parts such as C:, x, App, bin, Debug
            // keeps two and gives C:\x\Knowledge\SimpleBase_simp.xml. With fewer than three parts
            // the array length is negative and the constructor throws.
            string myPath = System.Environment.CurrentDirectory;
            string[] pathParts = myPath.Split(Path.DirectorySeparatorChar);
            string basePath = "\\Knowledge\\SimpleBase_simp.xml";
            int length = pathParts.Length - 3;
            string[] newArr = new string[length];
            for (int i = 0; i < length; i++)
            {
                newArr[i] = pathParts[i];
            }
            string answerPath = String.Join("\\", newArr);
            string standardPath = answerPath + basePath;



            currentBase = LoadBase(standardPath);

            // A condition with ID 1 becomes a start condition and one with ID 3 a goal condition;
            // other IDs are ignored, and several conditions sharing an ID are all kept.
            foreach (Condition condition in currentBase.ConditionList)
            {
                if (condition.ID == 1)
                    activePreConditions.Add(condition);
                if (condition.ID == 3)
                    activePostConditions.Add(condition);
            }

            foreach (Competence competence in currentBase.AvailableCompetences)
            {
                activeCompetences.Add(competence);
            }
        }

        private Base LoadBase(string basePath)
        {
            // Rejects an empty or missing path before the mapper sees it, by throwing
            // NullReferenceException with the path in its message.
            if (basePath == string.Empty || !File.Exists(basePath))
                throw new NullReferenceException("Файл XML-базы не найден. Путь: " + basePath);
            
            return DataMapper.LoadBaseFromXml(basePath);
        }
      
        /// <summary>
        /// Each array fills one column of the first sheet from row 2 down, with its header in row 1
        /// of columns A, C, E, G and I.
        /// </summary>
        public void ExpToXL(double[,] arr1, double[,] arr2, double[,] arr3, double[,] arr4, double[,] arr5)
        {
            try
            {

                EXL.Application excelapp = new EXL.ApplicationClass();
                excelapp.Visible = true;

                EXL._Workbook workbook = (EXL._Workbook)(excelapp.Workbooks.Add(Missing.Value));
                EXL._Worksheet worksheet = (EXL._Worksheet)workbook.ActiveSheet;

                worksheet.Cells[1, 1] = "DepthFirstSearch";
                worksheet.get_Range("A1", "G1").Font.Bold = true;

                string range1 = "A2";
                string range2 = "A";
                // The end row is the element count plus one, since data starts at row 2: a 1x1
                // array gives A2:A2 and a 100x1 array gives A2:A101, the span the summary formulas
                // read.
                range2 += (arr1.Length + 1).ToString();
                worksheet.get_Range(range1, range2).Value2 = arr1;

                worksheet.Cells[1, 3] = "BreadthFirstSearch";
                string range3 = "C2";
                string range4 = "C";
                range4 += (arr2.Length + 1).ToString();
                worksheet.get_Range(range3, range4).Value2 = arr2;

                worksheet.Cells[1, 5] = "BackwardSearch";
                string range5 = "E2";
                string range6 = "E";
                range6 += (arr3.Length + 1).ToString();
                worksheet.get_Range(range5, range6).Value2 = arr3;

                worksheet.Cells[1, 7] = "HeuristicSearch";
                string range7 = "G2";
                string range8 = "G";
                range8 += (arr4.Length + 1).ToString();
                worksheet.get_Range(range7, range8).Value2 = arr4;

                worksheet.Cells[1, 9] = "DijkstraSearch";
                string range9 = "I2";
                string range10 = "I";
                range10 += (arr5.Length + 1).ToString();
                worksheet.get_Range(range9, range10).Value2 = arr5;

                worksheet.get_Range("A1", "H101").EntireColumn.AutoFit();

                // The summary goes on the sheet after the active one, so the new workbook needs a
                // second sheet.
                EXL._Worksheet worksheet2 = (EXL._Worksheet)worksheet.Next;
                worksheet2.get_Range("A1", "E1").Font.Bold = true;
                worksheet2.get_Range("A1", "A5").Font.Bold = true;

                worksheet2.Cells[2, 1] = "DepthFirstSearch";
                // Each summary row holds the method name in A, the average of its first-sheet
                // column in C and its sum in E, both over rows 2 to 101.
                worksheet2.Cells[1, 3] = "Mean execution value";
                string range20 = "C2";
                worksheet2.get_Range(range20).Formula = "=СРЗНАЧ(Лист1!A2:A101)";
                worksheet2.Cells[1, 4] = "First value";
                worksheet2.Cells[2, 4] = DFSFirst;
                worksheet2.Cells[1, 5] = "Execution time";
                string range21 = "E2";
                worksheet2.get_Range(range21).Formula = "=СУММ(Лист1!A2:A101)";

                worksheet2.Cells[3, 1] = "BreadthFirstSearch";
                worksheet2.get_Range("C3").Formula = "=СРЗНАЧ(Лист1!C2:C101)";
                worksheet2.Cells[3, 4] = BFSFirst;
                worksheet2.get_Range("E3").Formula = "=СУММ(Лист1!C2:C101)";

                worksheet2.Cells[4, 1] = "BackwardSearch";
                worksheet2.get_Range("C4").Formula = "=СРЗНАЧ(Лист1!E2:E101)";
                worksheet2.Cells[4, 4] = BSFirst;
                worksheet2.get_Range("E4").Formula = "=СУММ(Лист1!E2:E101)";

                worksheet2.Cells[5, 1] = "HeuristicSearch";
                worksheet2.get_Range("C5").Formula = "=СРЗНАЧ(Лист1!G2:G101)";
                worksheet2.get_Range("E5").Formula = "=СУММ(Лист1!G2:G101)";

                 worksheet2.Cells[6, 1] = "DijkstraSearch";
                 worksheet2.get_Range("C6").Formula = "=СРЗНАЧ(Лист1!I2:I101)";
                 worksheet2.get_Range("E6").Formula = "=СУММ(Лист1!I2:I101)";

                worksheet2.get_Range("A1", "G9").EntireColumn.AutoFit();

                excelapp.Visible = true;
                excelapp.UserControl = true;
            }

            catch (Exception e)
            {
                // Any failure during the export, including COM errors from Excel, is shown in a
                // message box with the exception's message and source instead of being rethrown.
                string str = "Error: ";
                str += e.Message;
                str += "Line: ";
                str += e.Source;
                MessageBox.Show(str, "Error");
            }
        }

        public double[,] TimeCalculation()
        {
            // BasicK picks its algorithm from the static BasicK.flagALG, so the caller must set
            // that flag before calling.
            IKeeper keeper = new BasicK(currentBase);
            // One row for each pass of the outer loop, which runs once, so the sheet formulas
            // count only measured values.
            double[,] allTime = new double[1, 1];
            // Static switches on BasicK: measureValue is set and the current counter tick is
            // stored in beginTickFirst before any search, and Main reads BasicK.firstResult once
            // this returns.
            BasicK.measureValue = true;
            QueryPerformanceCounter(out BasicK.beginTickFirst);
            List<Plan> planList = new List<Plan>();

            DateTime allStart = DateTime.Now;
            for (int Iter = 0; Iter < 1; Iter++)
            {
                // ПОИСК и ИЗМЕРЕНИЕ ВРЕМЕНИ
                DateTime Start = DateTime.Now;

                // The search runs 100 times and the elapsed milliseconds are divided by 100, so
                // 250 ms in total stores 2.5 as the average for one search; only the last plan
                // list is kept.
                for (int j = 0; j < 100; j++)
                {
                     planList = keeper.Search(currentBase.AvailableTasks, activePreConditions, activePostConditions);
                }

                TimeSpan Time = DateTime.Now - Start;
                allTime[Iter, 0] = (Time.TotalMilliseconds / 100);
                
                
            }
            Console.WriteLine("Finished " + (DateTime.Now - allStart).TotalSeconds);
            return allTime;
        }

        public double[,] TimeCalculationHeur(bool flag)
        {
            IKeeper keeper;
            if (flag)
            {
                keeper = new HeurKeeper(currentBase);
            }

            else
            {
                keeper = new KeeperDijkstra(currentBase);
            }

            List<Plan> planList = new List<Plan>();

            long t, Frequency;
            // One row for each pass of the outer loop, which runs once.
            double[,] allTime = new double[1, 1];
            // Sets the same static BasicK switch as TimeCalculation before these keepers search.
            BasicK.measureValue = true;
            QueryPerformanceCounter(out t);
            QueryPerformanceCounter(out Frequency);

            DateTime allStart = DateTime.Now;
            for (int Iter = 0; Iter < 1; Iter++)
            {
                DateTime Start = DateTime.Now;

                // Same averaging as TimeCalculation: 100 searches, with the total milliseconds
                // divided by 100.
                for (int j = 0; j < 100; j++)
                {
                    planList = keeper.Search(currentBase.AvailableTasks, activePreConditions, activePostConditions);
                }

                TimeSpan Time = DateTime.Now - Start;
                allTime[Iter, 0] = (Time.TotalMilliseconds / 100);
                

            }
            Console.WriteLine("Finished " + (DateTime.Now - allStart).TotalSeconds);
            return allTime;
        }

        static void Main(string[] args)
        {
            // The base loads here, and a missing XML file throws before any timing starts.
            Program program = new Program();

            Console.WriteLine("DepthFirtsSearch Data, Processing...\n");
            // The three BasicK runs must keep this order of setting the flag, timing, then copying
            // firstResult, because each run changes the shared static state that the next copy
            // reads.
            BasicK.flagALG = "DepthFirstSearch";
            double[,] time1 = program.TimeCalculation();
            program.DFSFirst = BasicK.firstResult;

            Console.WriteLine("BreadthFirstSearch Data, Processing...\n");
            BasicK.flagALG = "BreadthFirstSearch";
            double[,] time2 = program.TimeCalculation();
            program.BFSFirst = BasicK.firstResult;

            Console.WriteLine("BackwardSearch Data, Processing...\n");
            BasicK.flagALG = "BackwardSearch";
            double[,] time3 = program.TimeCalculation();
            program.BSFirst = BasicK.firstResult;

            Console.WriteLine("HeuristicSearch Data, Processing...\n");
            double[,] time4 = program.TimeCalculationHeur(true);

            double[,] time5 = program.TimeCalculationHeur(false);

            program.ExpToXL(time1, time2, time3, time4, time5);

        }
    }
}
