/*
 * Checks dz.Program against the equation 4x + e^x = 0: one test captures Main's console output and
 * parses the iteration count, root and residual, and the other calls Approximation and
 * Secant_method directly.
 */
using System;
using System.Globalization;
using System.IO;
using Xunit;

public class ProgramTests
{
    [Fact]
    public void MainPrintsIterationsRootAndResidual()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        dz.Program.Main();

        var lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
        Assert.StartsWith("Кол-во итераций = ", lines[0]);
        // Substring(18) skips the 18-character label, and a trailing '\r' left by splitting on
        // '\n' is accepted by int.Parse as whitespace.
        Assert.True(int.Parse(lines[0].Substring(18)) > 0);
        double root = double.Parse(lines[1], CultureInfo.InvariantCulture);
        Assert.InRange(root, -0.20389 - 0.0001, -0.20389 + 0.0001);
        Assert.InRange(4 * root + Math.Exp(root), -0.0001, 0.0001);
        Assert.InRange(double.Parse(lines[2], CultureInfo.InvariantCulture), -0.0001, 0.0001);
    }

    [Fact]
    public void SecantFromLeftEndFindsSameRoot()
    {
        Assert.Equal(-2, dz.Program.Approximation(-2, -1));
        double res = 0;
        dz.Program.Secant_method(-2, -1, 0.0001, ref res);
        Assert.InRange(res, -0.20389 - 0.0001, -0.20389 + 0.0001);
    }
}
