namespace Optim_DirectSearch1
{
/// <summary>
/// Minimises a caller-supplied function by coordinate steps, shrinking a variable's step tenfold
/// when it fails both ways.
/// </summary>
public class CDirectSearch
{   
    /// <summary>
    /// fX and fStepSize are changed in place; on return fX holds the best point, fStepSize the
    /// final steps. Arrays need at least nNumVars entries.
    /// </summary>
    public double DirectSearch(int nNumVars, ref double[] fX, ref double[] fParam, 
                               ref double[] fStepSize, ref double[] fMinStepSize, 
                               ref int nIter, MyFxDelegate MyFx)
    {
        int i;
        bool bWorked, bEnd;
        double fY;
        double fPrevValue;
        double fNewY;

        // Compute the base function value
        fY = MyFx(nNumVars, ref fX, ref fParam);
        
        // Tell our caller how many iterations we'll perform
        nIter = 0;

        // Solution
        do
        {
            // One iteration is a full pass over every variable, so the count can be far below the
            // number of function calls.
            nIter++;

            // STEP ONE - Attempt to improve our current solution
            for (i = 0; i <= nNumVars - 1; i++)
            {
                bWorked = false;
            
                // Keeps stepping the same variable while either direction lowers fY; a run of
                // gains can be long.
                while (true)
                {
                    fPrevValue = fX[i];
                    // Increase our variable
                    fX[i] = fX[i] + fStepSize[i];

                    // Calculate the base function
                    fNewY = MyFx(nNumVars, ref fX, ref fParam);

                    // Is it better? If so, use it and try again
                    if (fNewY < fY)
                    {
                        fY = fNewY;
                        bWorked = true;
                    }
                    else // Go the other way
                    {
                        // Steps from the saved value, so the trial is one step below the start,
                        // not where the upward trial left it.
                        fX[i] = fPrevValue - fStepSize[i];
                        fNewY = MyFx(nNumVars, ref fX, ref fParam);

                        // Is it better? If so, use it and try again
                        if (fNewY < fY)
                        {
                            fY = fNewY;
                            bWorked = true;
                        }
                        else // Put our variable back
                        {
                            // Restoring before the break keeps fX matching fY.
                            fX[i] = fPrevValue;
                            // Reduce the step size 
                            if (!bWorked)
                            {
                                // Shrinks only when this variable made no gain in the pass, e.g.
                                // 0.1 becomes 0.01.
                                fStepSize[i] = fStepSize[i] / 10;
                            }
                            break;
                        }
                    }
                }
            }

            // STEP 2 - Check the condition of each fStepSize[i] against the minimum established
            bEnd = true;
            // The search stops only once every step is below its limit; one large step keeps it
            // running. A step that has shrunk to zero stops too, whatever its limit.
            for (i = 0; i <= nNumVars - 1; i++)
            {
                if (fStepSize[i] >= fMinStepSize[i] && fStepSize[i] > 0)
                {
                    bEnd = false;
                    break;
                }
            }
        } while (!bEnd);

        // Return the result
        return fY;
    }
}
}
