/*
 * Runs a console demo that minimises a two-variable function with CDirectSearch.DirectSearch. Main
 * fills the start point, initial step sizes and minimum step sizes from defaults or prompts, then
 * passes them by ref with a delegate to the objective. Afterwards it prints the point DirectSearch
 * left in fX, the returned value and the iteration count. Other objectives and their labels
 * follow, and only Fx1 and SayFx1 are wired in.
 */
using System;
using Microsoft.VisualBasic;

namespace Optim_DirectSearch1
{ 
    sealed class Module1
    {
        [System.STAThread]
        public static void Main()
        {
            string sYorN;
            double fResult;
            double[] fX = { 0.0, 0.0 };
            // Passed through to the objective on every call; none of the objectives here read it.
            double[] fParams = { 0.0, 0.0 };
            // DirectSearch divides a step by ten when neither direction improves, so 0.1 falls
            // below the 0.00001 minimum after about five divisions.
            double[] fStepSize = { 0.1, 0.1 };
            double[] fMinStepSize = { 0.00001, 0.00001 };
            int nIter = 0;
            int nNumVars = 2;
            int i;

            // To emulate a callback function
            MyFxDelegate MyFx = Fx1;
            // SayFx only prints the label, so it must be switched together with MyFx to describe
            // the function actually minimised.
            SayFxDelegate SayFx = SayFx1;
            // Choose your test beforehand

            CDirectSearch classOptimDirSearch = new CDirectSearch();

            // Emulate a function unit that returns a function as string
            Console.WriteLine("Direct Search Optimization");
            Console.WriteLine("Finding the minimu of function:");
            Console.WriteLine(SayFx());
            
            // Get inputs
            Console.Write("Use default input values? (Y/N) ");

            sYorN = Console.ReadLine();

            // Any answer other than Y or y, including an empty line, leads to the per-variable
            // prompts.
            if (sYorN.ToUpper() != "Y")
            {
                for (i = 0; i <= nNumVars - 1; i++)
                {
                    // Each prompt shows the current value as its default, and a blank line keeps
                    // it.
                    fX[i] = GetIndexedDblInput("X", i + 1, fX[i]);
                    fStepSize[i] = GetIndexedDblInput("Initial step size", i + 1, fStepSize[i]);
                    fMinStepSize[i] = GetIndexedDblInput("Minimum step size", i + 1, fMinStepSize[i]);
                }
            }
            else
            {
                for (i = 0; i <= nNumVars - 1; i++)
                {
                    Console.WriteLine("X({0}) = {1}", i + 1, fX[i]);
                    Console.WriteLine("Step Size({0}) = {1}", i + 1, fStepSize[i]);
                    Console.WriteLine("Min Step Size({0}) = {1}", i + 1, fMinStepSize[i]);
                }
            }

            // Execute the direct search solution
            Console.WriteLine("******** FINAL RESULTS *************");
            // fX comes back holding the best point found and fStepSize holding the shrunken steps.
            fResult = classOptimDirSearch.DirectSearch(nNumVars, ref fX, ref fParams, ref fStepSize, ref fMinStepSize, ref nIter, MyFx);

            // Show results
            Console.WriteLine("Optimum at");
            for (i = 0; i <= nNumVars - 1; i++)
            {
                Console.WriteLine("X({0}) = {1}", i + 1, fX[i]);
            }
            Console.WriteLine("Function value = {0}", fResult);
            Console.WriteLine("Number of iterations = {0}", nIter);

            Console.WriteLine();
            Console.Write("Press Enter to end the program ...");
            Console.ReadLine();
        }

        /// <summary>
        /// Works like GetIndexedDblInput, but its prompt has no index.
        /// </summary>
        public static double GetDblInput(string sPrompt, double fDefInput)
        {
            string Buffer;

            Console.Write("{0}? ({1}): ", sPrompt, fDefInput);

            Buffer = Console.ReadLine();
            // Whitespace-only input keeps the default; text that double.Parse cannot read throws.
            if (Buffer.Trim().Length > 0)
                return double.Parse(Buffer);
            else
                return fDefInput;
        }

        public static double GetIndexedDblInput(string sPrompt, int nIndex, double fDefInput)
        {
            string Buffer;

            Console.Write("{0}({1})? ({2}): ", sPrompt, nIndex, fDefInput);

            Buffer = Console.ReadLine();
            if (Buffer.Trim().Length > 0)
                return double.Parse(Buffer);
            else
                return fDefInput;
        }

        public static string SayFx1()
        {
            return "F(X) = 10 + (X(1) - 2) ^ 2 + (X(2) + 5) ^ 2";
        }

        public static double Fx1(int N, ref double[] X, ref double[] fParam)
        {
            // Minimum 10 at (2, -5); from the default start (0, 0) it gives 10 + 4 + 25 = 39.
            return 10 + Math.Pow(X[0] - 2, 2) + Math.Pow(X[1] + 5, 2);
        }

        public static string SayFx2()
        {
            return "F(X) = 100 * (X(1) - X(2) ^ 2) ^ 2 + (X(2) - 1) ^ 2";
        }

        public static double Fx2(int N, ref double[] X, ref double[] fParam)
        {
            // Zero only when X(2) = 1 and X(1) = X(2)^2 = 1; at (0, 0) it gives 1.
            return 100 * Math.Pow(X[0] - Math.Pow(X[1], 2), 2) + Math.Pow(X[1] - 1, 2);
        }

        public static string SayFx3()
        {
            return "F(X) = X(1) - X(2) + 2 * X(1) ^ 2 + 2 * X(1) * X(2) + X(2) ^ 2";
        }

        public static double Fx3(int N, ref double[] X, ref double[] fParam)
        {
            return X[0] - X[1] + 2 * Math.Pow(X[0], 2) + 2 * X[0] * X[1] + Math.Pow(X[1], 2);
        }

        public static string SayFxFit()
        {
            return "Fitting Yd = 11 - 10 * Exp(-0.75 * Xd) + 8 * Exp(-0.35 * Xd)";
        }

        /// <summary>
        /// Reads X[0] to X[4], so using it needs nNumVars = 5 and five-element arrays in Main.
        /// </summary>
        public static double FxFit(int N, ref double[] X, ref double[] fParam)
        {
            double fObjFunction = 0.0;
            double Xs, Yd, Yfx;
            int i;
            // Objective function is the sum of square differences resulting from 100 XY pairs
            for (i = 0; i <= 99; i++)
            {
                // Xs runs from 0.1 to 10.0. The sum is zero when X is (11, 10, 0.75, 8, 0.35),
                // which makes Yfx equal Yd at every point.
                Xs = 0.1 * (i + 1);
                Yd = 11.0 - 10 * Math.Exp(-0.75 * Xs) + 8 * Math.Exp(-0.35 * Xs);
                Yfx = X[0] - X[1] * Math.Exp(-X[2] * Xs) + X[3] * Math.Exp(-X[4] * Xs);
                fObjFunction = fObjFunction + Math.Pow(Yd - Yfx, 2);
            }
            return fObjFunction;
        }
        
    }
}
