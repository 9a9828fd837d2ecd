/*
 * Drives Module1.Main end to end by scripting its console answers and checking the printed text.
 * The first test takes the defaults for Fx1 and the second types values for each variable. Both
 * tests replace the process-wide Console.In and Console.Out through RunMain.
 */
using System;
using System.IO;
using Xunit;

namespace Optim_DirectSearch1.Tests
{
    public class Module1Tests
    {
        /// <summary>
        /// Each newline-ended line of the script answers one read by Main, so the answers must
        /// follow the order of its prompts.
        /// </summary>
        private static string RunMain(string sInput)
        {
            StringWriter Output = new StringWriter();
            Console.SetIn(new StringReader(sInput));
            Console.SetOut(Output);
            Module1.Main();
            return Output.ToString();
        }

        [Fact]
        public void Job1_DefaultsFindTheMinimumOfFx1()
        {
            // Y takes the default starting values, and the blank line after it answers Main's next
            // read.
            string sOut = RunMain("Y\n\n");

            Assert.Contains(Module1.SayFx1(), sOut);
            Assert.Contains("Optimum at" + Environment.NewLine + "X(1) = 2" + Environment.NewLine + "X(2) = -5", sOut);
            Assert.Contains("Function value = 10" + Environment.NewLine, sOut);
        }

        [Fact]
        public void Job2_OwnValuesWithBlankAnswersKeepingTheDefaults()
        {
            // X(1) starts at 3 with steps of 0.4; X(2) keeps its blank defaults, 0 and 0.1.
            // Minimum steps of 1 end the search after one pass, short of X(1) = 2.
            string sOut = RunMain("N\n3\n0.4\n1\n\n\n1\n\n");

            // The prompts carry no line breaks, so a variable's three questions print joined on
            // one line, with defaults in parentheses. 0.00001 prints as 1E-05.
            Assert.Contains("X(1)? (0): Initial step size(1)? (0.1): Minimum step size(1)? (1E-05): ", sOut);
            Assert.Contains("X(2)? (0): Initial step size(2)? (0.1): Minimum step size(2)? (1E-05): ", sOut);
            // X(1) moved from 3 to 2.2, a change of 0.8, twice its initial step of 0.4.
            Assert.Contains("X(1) = 2.2" + Environment.NewLine + "X(2) = -5" + Environment.NewLine, sOut);
            Assert.Contains("Number of iterations = 1" + Environment.NewLine, sOut);
        }
    }
}
