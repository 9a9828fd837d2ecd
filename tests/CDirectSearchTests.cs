/*
 * Runs CDirectSearch.DirectSearch on two-variable problems and checks what it leaves in the arrays
 * and counter it takes by ref. The point, parameters, step sizes, minimum steps and iteration
 * count all go in by ref. The tests assert that every step ends below its own minimum.
 */
using Xunit;

namespace Optim_DirectSearch1.Tests
{
    public class CDirectSearchTests
    {
        [Fact]
        public void Job3_DirectSearchReturnsTheOptimumInPlace()
        {
            double[] fX = { 0.0, 0.0 };
            double[] fParam = { 0.0, 0.0 };
            double[] fStepSize = { 0.1, 0.1 };
            double[] fMinStepSize = { 0.00001, 0.00001 };
            int nIter = 0;

            // The dimension passed, 2, matches the length of every array. The function is passed
            // as a delegate taking the dimension, the point and the parameters.
            double fY = new CDirectSearch().DirectSearch(2, ref fX, ref fParam, ref fStepSize,
                                                         ref fMinStepSize, ref nIter, Module1.Fx3);

            Assert.Equal(-1.25, fY, 8);
            Assert.Equal(-1.0, fX[0], 4);
            Assert.Equal(1.5, fX[1], 4);
            // The value returned belongs to the point left in fX.
            Assert.Equal(Module1.Fx3(2, ref fX, ref fParam), fY);
            // Both steps finishing below their minimums is the stop condition these tests rely on.
            Assert.True(fStepSize[0] < fMinStepSize[0] && fStepSize[1] < fMinStepSize[1]);
            Assert.True(nIter > 0);
        }

        [Fact]
        public void SearchGoesOnWhileAnyStepIsStillAtOrAboveItsMinimum()
        {
            // The second step starts below its minimum; the first still has to reach its own.
            double[] fX = { 0.0, 0.0 };
            double[] fParam = { 0.0, 0.0 };
            double[] fStepSize = { 0.1, 0.1 };
            // The minimum of 1.0 is already above the starting step of 0.1.
            double[] fMinStepSize = { 0.00001, 1.0 };
            int nIter = 0;

            new CDirectSearch().DirectSearch(2, ref fX, ref fParam, ref fStepSize,
                                             ref fMinStepSize, ref nIter, Module1.Fx1);

            Assert.True(fStepSize[0] < fMinStepSize[0]);
            // Reaching 2 to eight places shows the first step kept shrinking although the second
            // was below its minimum from the start.
            Assert.Equal(2.0, fX[0], 8);
        }
    }
}
