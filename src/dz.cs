/*
 * Finds an approximate root of 4x + e^x = 0 on [-1, 1] and prints the iteration count, the root
 * and the residual F(root). Main initializes the runtime modules once, calls SolveRoot, then
 * finalizes. SolveRoot fills the shared static fields Left, Right, eps and Root and passes them to
 * Secant_method. Secant_method asks Approximation which end of the interval to start from, then
 * runs secant steps that call F until two successive iterates differ by at most eps.
 */
using System;

namespace dz
{
    [Data.ModuleInfo(3, "\u0010__RedirectIOMode\nPABCSystem\u000EPABCExtensions")]
    public class Program
    {
        public static double Left, Right;

        /// <summary>
        /// Set only in SolveRoot; inside Secant_method the eps parameter shadows this field.
        /// </summary>
        public static double eps;

        /// <summary>
        /// Filled by ref from Secant_method.
        /// </summary>
        public static double Root;

        public static bool initialized = false;

        /// <summary>
        /// Главная процедура программы
        /// </summary>
        public static void Main()
        {
            InitializeModule();

            Finish();

            SolveRoot();

            PABCSystem.PABCSystem.__FinalizeModule__();

            return;
        }

        /// <summary>
        /// Заглушка метода
        /// </summary>
        public static void Placeholder()
        {
            return;
        }

        /// <summary>
        /// Ф-я, описывающая ур-е f(x) = 0
        /// </summary>
        /// <param name="x">переменная - x</param>
        /// <returns>Значение f(x)</returns>
        public static double F(double x)
        {
            return 4 * x + PABCSystem.PABCSystem.Exp(x);
        }

        /// <summary>
        /// Ф-я, которая находит приближённый корень
        /// </summary>
        /// <param name="a">Левая граница</param>
        /// <param name="b">Правая граница</param>
        /// <returns>Приближённое решение</returns>
        public static double Approximation(double a, double b)
        {
            // v is where the chord from (a, F(a)) to (b, F(b)) crosses zero. For a = -1, b = 1:
            // F(-1) ≈ -3.632, F(1) ≈ 6.718, so v ≈ -0.298 and F(v) ≈ -0.451.
            double v = a - (b - a) * F(a) / (F(b) - F(a));
            
            double res;
            // A sign change between a and v picks a, the same sign picks b, and an exact zero at v
            // returns v itself. In the example both values are negative, so b = 1 is returned.
            if (F(a) * F(v) < 0)
                res = a;
            else if (F(a) * F(v) > 0)
                res = b;
            else
                res = v;

            return res;
        }

        /// <summary>
        /// Процедура, реализующая метод секущих с выбором х0 на одной из границ интервала
        /// </summary>
        /// <param name="a">Левая граница интервала</param>
        /// <param name="b">Правая граница интервала</param>
        /// <param name="eps">Точность расчётов</param>
        /// <param name="res">Результат вычислений</param>
        public static void Secant_method(double a,double b,double eps,ref double res)
        {    
            int k = 0;

            double temp;
            double x_nm1=Approximation(a, b);
            double x_n = 0;

            // The second starting point is placed eps inside the interval from the chosen end, so
            // the first secant goes through two distinct points.
            if (x_nm1 == a)
            {
                x_n = x_nm1 + eps;
                do
                {
                    temp = x_n;
                    // Secant step through the last two iterates; temp keeps the old x_n so it
                    // becomes x_nm1 for the next step.
                    x_n = x_n - (x_n - x_nm1) * F(x_n) / (F(x_n) - F(x_nm1));
                    x_nm1 = temp;

                    k++;
                } while (PABCSystem.PABCSystem.Abs(x_n - x_nm1) > eps);
            }
            else if (x_nm1 == b)
            {
                x_n = x_nm1 - eps;
                do
                {
                    temp = x_n;
                    x_n = x_n - (x_n - x_nm1) * F(x_n) / (F(x_n) - F(x_nm1));
                    x_nm1 = temp;

                    k++;
                } while (PABCSystem.PABCSystem.Abs(x_n - x_nm1) > eps);
            }

            // Because the loops are do-while, k is at least 1 whenever either branch ran.
            PABCSystem.PABCSystem.Writeln("Кол-во итераций = ", k);
            res = x_n;

            return;
        }

        /// <summary>
        /// Головная процедура программы
        /// </summary>
        public static void SolveRoot()
        {
            Left = -1;
            Right = 1;
            eps = 0.0001;

            Secant_method(Left, Right, eps, ref Root);
            
            PABCSystem.PABCSystem.Writeln(Root);
            // Printing F(Root) shows how close the residual is to zero.
            PABCSystem.PABCSystem.Writeln(F(Root));
        }
        /// <summary>
        /// Пронициализировать все модули программы
        /// </summary>
        public static void InitializeModule()
        {
            // The flag makes repeat calls do nothing, so the locale entries are added and the
            // modules are initialized only once.
            if (!initialized)
            {
                initialized = true;
                PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
                PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
                __RedirectIOMode.__RedirectIOMode.__InitModule__();
                PABCSystem.PABCSystem.__InitModule__();
                PABCExtensions.PABCExtensions.__InitModule__();
            }

            return;
        }

        /// <summary>
        /// Заглушка метода
        /// </summary>
        public static void Finish()
        {
            return;
        }
    }
}

namespace Data
{
    public partial class ModuleInfoAttribute : Attribute
    {
        public String ns = null;

        public int count;

        /// <summary>
        /// Stores both arguments unchanged in the public fields.
        /// </summary>
        public ModuleInfoAttribute(int count, String ns)
        {
            this.count = count;
            this.ns = ns;
        }
    }
}
