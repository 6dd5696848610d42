// Stand-in for the PascalABC.NET runtime modules PABCSystem, __RedirectIOMode and PABCExtensions:
// only the members dz.cs calls.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PABCSystem
{
    public static class PABCSystem
    {
        public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();

        public static double Exp(double x) => Math.Exp(x);

        public static double Abs(double x) => Math.Abs(x);

        public static void Writeln(params object[] args)
        {
            foreach (var a in args)
                Console.Out.Write(Convert.ToString(a, CultureInfo.InvariantCulture));
            Console.Out.WriteLine();
        }

        /// <summary>
        /// Empty in this stub, unlike the PascalABC.NET runtime, whose module initializer does
        /// setup work.
        /// </summary>
        public static void __InitModule__() { }

        public static void __FinalizeModule__() => Console.Out.Flush();
    }
}

namespace __RedirectIOMode
{
    public static class __RedirectIOMode
    {
        public static void __InitModule__() { }
    }
}

namespace PABCExtensions
{
    public static class PABCExtensions
    {
        public static void __InitModule__() { }
    }
}
